using System.Collections.Generic;
using System.Linq;

namespace Bradefen.Data.WebServices.Administration.Employees {
	/// <summary>
	/// The addresses of one recipient field of a mail; empty addresses are left out.
	/// </summary>
	public class BradefenMailAddressCollection : List<string> {
		public BradefenMailAddressCollection() {
		}

		public BradefenMailAddressCollection(params string[] emails) {
			AddRange(emails.Where(f => !string.IsNullOrWhiteSpace(f)));
		}
	}
}
