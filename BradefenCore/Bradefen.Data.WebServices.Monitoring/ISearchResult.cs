namespace Bradefen.Data.WebServices.Monitoring {
	public interface ISearchResult {
		object Updates { get; set; }
	}
}
