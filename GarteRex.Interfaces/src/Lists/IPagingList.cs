/*
 * Declares settable current page, count and page count values for a paged list.
 */
namespace GarteRex.Interfaces.Lists {
	public interface IPagingList {
		#region Properties

		#region CurrentPage

		int CurrentPage { get; set; }

		#endregion CurrentPage

		#region Count

		int Count { get; set; }

		#endregion Count

		#region PageCount

		int PageCount { get; set; }

		#endregion PageCount

		#endregion Properties
	}
}
