/*
 * Serializable filter made of an I3D list, a search text and an optional date bound in NewerThan.
 */
using GarteRex.Interfaces.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GarteRex.Interfaces.DeployablePackages {
	[DataContract]
	public class DeployablePackageFilter {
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

		#region NewerThan

		/// <summary>
		/// Nullable, so an unset bound differs from every real date; DateTimeKind is not fixed
		/// here.
		/// </summary>
		[DataMember]
		public DateTime? NewerThan {
			get;
			set;
		}

		#endregion NewerThan

		#endregion Properties
	}
}
