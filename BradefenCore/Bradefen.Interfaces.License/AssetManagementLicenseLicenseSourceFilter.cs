namespace Bradefen.Interfaces.License {
	public class AssetManagementLicenseLicenseSourceFilter {
	}
}
