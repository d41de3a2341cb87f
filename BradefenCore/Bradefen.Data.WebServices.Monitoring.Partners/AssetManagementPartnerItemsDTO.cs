namespace Bradefen.Data.WebServices.Monitoring.Partners {
	public class AssetManagementPartnerItemsDTO {
		public AssetManagementApplicationDTO[] Applications { get; set; }

		public AssetManagementDeviceDTO[] Devices { get; set; }

		public AssetManagementSNMPDetailDTO[] SnmpDevices { get; set; }
	}
}
