namespace Bradefen.Interfaces.Monitoring.AssetManagement.Filters {
	public class AssetManagementLogicalDeviceFilter {
	}
}
