namespace Bradefen.Data.WebServices.Accounts {
	public class SearchAccountsThroughPagingRequest {
	}
}
