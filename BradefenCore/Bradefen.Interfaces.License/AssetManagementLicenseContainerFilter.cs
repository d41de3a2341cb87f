namespace Bradefen.Interfaces.License {
	public class AssetManagementLicenseContainerFilter {
		public global::System.Collections.Generic.List<int> CustomerI3Ds { get; set; }
	}
}
