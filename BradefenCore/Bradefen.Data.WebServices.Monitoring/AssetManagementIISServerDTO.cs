namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISServerDTO {
		public global::System.Collections.Generic.List<AssetManagementIISMimeMapSettingDTO> AssetManagementIISMimeMapSettingList { get; set; }

		public global::System.Collections.Generic.List<AssetManagementIISWebsiteDTO> AssetManagementIISWebsiteList { get; set; }

		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public int I3D { get; set; }

		public string ServerName { get; set; }
	}
}
