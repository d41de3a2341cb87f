namespace Bradefen.Interfaces.License {
	public class AssetManagementLicenseContainerFilter {
	}
}
