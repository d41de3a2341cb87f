/*
 * Carries a list of integers, created empty when constructed.
 */
using System.Collections.Generic;

namespace DocuBoard.Deployment.Util {
	public class PackageJob {
		public PackageJob() {
			VersionI3Ds = new List<int>();
		}

		/// <summary>
		/// Settable, so callers may replace the list, even with null.
		/// </summary>
		public List<int> VersionI3Ds { get; set; }
	}
}
