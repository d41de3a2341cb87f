namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDevicesOverviewFilterDTO {
		public int CustomerI3D { get; set; }

		public global::System.Collections.Generic.IList<int> DeviceI3Ds { get; set; }
	}
}
