/*
 * Serializable filter carrying three optional lists: integer I3Ds and the string lists OTCs and
 * OSIDs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GarteRex.Interfaces.Dalrotia {
	[DataContract]
	public class DalrotiaOTCInformationFilter {
		#region Properties

		#region I3Ds

		/// <summary>
		/// No defaults are set, so each list stays null unless assigned or deserialized.
		/// </summary>
		[DataMember]
		public List<int> I3Ds {
			get;
			set;
		}

		#endregion I3Ds

		#region OTCs

		[DataMember]
		public List<string> OTCs {
			get;
			set;
		}

		#endregion OTCs

		#region OSIDs

		[DataMember]
		public List<string> OSIDs {
			get;
			set;
		}

		#endregion OSIDs

		#endregion Properties
	}
}
