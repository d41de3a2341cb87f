namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDeviceShortFilter {
		public int CustomerI3D { get; set; }

		public global::System.Collections.Generic.List<int> CustomerIdList { get; set; }

		public int CustomerSiteI3D { get; set; }

		public global::System.Collections.Generic.List<string> DeviceClassNotEqual { get; set; }

		public bool WithoutCustomerSite { get; set; }
	}
}
