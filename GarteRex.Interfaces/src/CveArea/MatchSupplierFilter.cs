/*
 * Serializable filter holding one list of strings in BradefenSupplierList.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GarteRex.Interfaces.CveArea {
	[DataContract]
	public class MatchSupplierFilter {
		#region Properties

		#region BradefenSupplierList

		/// <summary>
		/// No default is set, so the list stays null unless assigned or deserialized.
		/// </summary>
		[DataMember]
		public IList<string> BradefenSupplierList {
			get;
			set;
		}

		#endregion BradefenSupplierList

		#endregion Properties
	}
}
