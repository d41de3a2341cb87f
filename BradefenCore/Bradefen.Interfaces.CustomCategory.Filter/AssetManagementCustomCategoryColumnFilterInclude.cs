namespace Bradefen.Interfaces.CustomCategory.Filter {
	[global::System.Flags]
	public enum AssetManagementCustomCategoryColumnFilterInclude {
		None = 0,
		AssetManagementCustomCategory = 1,
		AssetManagementCustomCategories = AssetManagementCustomCategory,
		Table = 2
	}
}
