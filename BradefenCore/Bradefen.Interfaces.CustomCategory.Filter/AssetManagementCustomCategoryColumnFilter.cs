namespace Bradefen.Interfaces.CustomCategory.Filter {
	public class AssetManagementCustomCategoryColumnFilter {
		public global::System.Collections.Generic.List<int> I3Ds { get; set; }

		public AssetManagementCustomCategoryColumnFilterInclude Include { get; set; }

		public global::System.Collections.Generic.List<AssetManagementCustomCategoryObjectKind> ObjectKinds { get; set; }
	}
}
