namespace Bradefen.Interfaces.License {
	public class AssetManagementLicenseProductFilter {
		public global::System.Collections.Generic.List<int> ContainerI3Ds { get; set; }
	}
}
