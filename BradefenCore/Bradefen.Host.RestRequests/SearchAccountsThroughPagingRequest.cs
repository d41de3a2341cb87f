using Bradefen.Interfaces.Accounts;

namespace Bradefen.Host.RestRequests {
	public class SearchAccountsThroughPagingRequest {
		public int EntriesPerPage { get; set; }

		public AccountSearchFilter Filter { get; set; }

		public int Page { get; set; }
	}
}
