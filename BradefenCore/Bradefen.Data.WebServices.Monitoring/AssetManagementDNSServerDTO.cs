namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDNSServerDTO : global::TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public global::System.Collections.Generic.IList<AssetManagementDNSServerSettingDTO> AssetManagementDNSServerSettings { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementDNSStatisticDTO> AssetManagementDNSStatistics { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementDNSZoneDTO> AssetManagementDNSZones { get; set; }

		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }


		public string IPAddress { get; set; }

		public global::System.DateTime? LastInventory { get; set; }

		public string RemoteIP { get; set; }

		public string ServerName { get; set; }
	}
}
