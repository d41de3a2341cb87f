namespace Bradefen.Interfaces.Customizations.CustomTables {
	public class InsertArticlesMode {
	}
}
