namespace Bradefen.Interfaces.CustomCategory.Filter {
	public class AssetManagementCustomCategoryLayoutFilter {
		public global::System.Collections.Generic.List<AssetManagementCustomCategoryObjectKind> ObjectKinds { get; set; }
	}
}
