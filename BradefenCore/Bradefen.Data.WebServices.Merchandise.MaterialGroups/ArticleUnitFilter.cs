namespace Bradefen.Data.WebServices.Merchandise.MaterialGroups {
	public class ArticleUnitFilter {
	}
}
