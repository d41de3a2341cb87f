namespace Bradefen.Interfaces.CustomCategory.Filter {
	public class AssetManagementCustomCategoryDataFilter {
		public object ColumnI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> ObjectI3Ds { get; set; }

		public global::System.Collections.Generic.List<string> ObjectSids { get; set; }
	}
}
