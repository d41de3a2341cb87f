namespace Bradefen.Data.WebServices.Monitoring {
	public interface IUpdateSearcher {
		object ServerSelection { get; set; }

		ISearchResult Search(string value);
	}
}
