namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDeviceEventLogTypeFilter {
		public object DeviceI3D { get; set; }

		public object I3Ds { get; set; }
	}
}
