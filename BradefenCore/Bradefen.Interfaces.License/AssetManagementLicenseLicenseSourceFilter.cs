namespace Bradefen.Interfaces.License {
	public class AssetManagementLicenseLicenseSourceFilter {
		public global::System.Collections.Generic.List<int> ProductI3Ds { get; set; }
	}
}
