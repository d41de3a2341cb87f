namespace Bradefen.Data.WebServices.Monitoring.Partners {
	public class AssetManagementPartnerItemDTO {
		public AssetManagementApplicationDTO Application { get; set; }

		public AssetManagementDeviceDTO Device { get; set; }

		public AssetManagementSNMPDetailDTO SnmpDevice { get; set; }
	}
}
