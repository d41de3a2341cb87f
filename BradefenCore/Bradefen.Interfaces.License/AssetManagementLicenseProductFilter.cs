namespace Bradefen.Interfaces.License {
	public class AssetManagementLicenseProductFilter {
	}
}
