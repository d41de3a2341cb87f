namespace Bradefen.Interfaces.License {
	public class AssetManagementLicenseSoftwareFilter {
		public global::System.Collections.Generic.List<int> ProductI3Ds { get; set; }
	}
}
