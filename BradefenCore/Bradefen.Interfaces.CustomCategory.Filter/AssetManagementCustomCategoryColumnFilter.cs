namespace Bradefen.Interfaces.CustomCategory.Filter {
	public class AssetManagementCustomCategoryColumnFilter {
	}
}
