namespace Bradefen.Interfaces.Monitoring.AssetManagement.Filters {
	public class AssetManagementLogicalDeviceFilter {
		public object DeviceI3Ds { get; set; }
	}
}
