namespace Bradefen.Data.WebServices.Merchandise.MaterialGroups {
	public class ArticleCompactFilter {
		public string ArticleCode { get; set; }

		public object MaterialGroupID { get; set; }
	}
}
