namespace Bradefen.Interfaces.CustomCategory.Filter {
	public class AssetManagementCustomCategorySettingFilter {
		public global::System.Collections.Generic.List<int> ColumnI3Ds { get; set; }
	}
}
