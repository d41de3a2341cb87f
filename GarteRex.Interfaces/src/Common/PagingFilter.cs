/*
 * Carries page number, page size and sort settings as data-contract members for serialization.
 */
using System.Runtime.Serialization;

namespace GarteRex.Interfaces.Common {
	[DataContract]
	public class PagingFilter {
		#region Properties

		#region Page

		/// <summary>
		/// Nothing here bounds Page or EntriesPerPage, so zero or negative values pass through
		/// unchanged.
		/// </summary>
		[DataMember]
		public int Page {
			get;
			set;
		}

		#endregion Page

		#region EntriesPerPage

		[DataMember]
		public int EntriesPerPage {
			get;
			set;
		}

		#endregion EntriesPerPage

		#region SortDescending

		[DataMember]
		public bool SortDescending {
			get;
			set;
		}

		#endregion SortDescending

		#region SortOrderColumn

		/// <summary>
		/// A free string with no check against real column names.
		/// </summary>
		[DataMember]
		public string SortOrderColumn {
			get;
			set;
		}

		#endregion SortOrderColumn

		#endregion Properties
	}
}
