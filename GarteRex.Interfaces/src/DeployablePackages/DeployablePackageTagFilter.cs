/*
 * Serializable filter made of an I3D list, a search text and a separate PackageI3Ds list.
 */
using GarteRex.Interfaces.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GarteRex.Interfaces.DeployablePackages {
	[DataContract]
	public class DeployablePackageTagFilter {
		#region Properties

		#region I3Ds

		[DataMember]
		public List<int> I3Ds {
			get;
			set;
		}

		#endregion I3Ds

		#region SearchText

		[DataMember]
		public string SearchText {
			get;
			set;
		}

		#endregion SearchText

		#region PackageI3Ds

		/// <summary>
		/// Kept apart from I3Ds so the two ID sets are carried independently.
		/// </summary>
		[DataMember]
		public List<int> PackageI3Ds {
			get;
			set;
		}

		#endregion PackageI3Ds

		#endregion Properties
	}
}
