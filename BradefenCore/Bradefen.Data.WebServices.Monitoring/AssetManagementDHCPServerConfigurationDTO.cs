namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerConfigurationDTO : global::TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }


		public string Id { get; set; }

		public static string LastInventoryColumnI3DName { get; set; }

		public string ServerName { get; set; }

		public static string ServerNameColumnI3DName { get; set; }

		public static string ServerVersionColumnI3DName { get; set; }
	}
}
