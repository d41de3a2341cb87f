namespace Bradefen.Data.WebServices.Merchandise.MaterialGroups {
	public class ArticleUnitDTO {
	}
}
