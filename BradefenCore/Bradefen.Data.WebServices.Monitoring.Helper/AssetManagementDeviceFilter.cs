namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDeviceFilter {
		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public global::System.Collections.Generic.List<int> DeviceI3Ds { get; set; }

		public int Id { get; set; }

		public bool SortDescending { get; set; }

		public string SortOrderColumn { get; set; }
	}
}
