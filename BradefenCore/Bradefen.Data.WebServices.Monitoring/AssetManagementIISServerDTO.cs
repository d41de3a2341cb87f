namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISServerDTO {
		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public int I3D { get; set; }

		public string ServerName { get; set; }
	}
}
