namespace Bradefen.Interfaces.License {
	public class AssetManagementLicenseSoftwareFilter {
	}
}
