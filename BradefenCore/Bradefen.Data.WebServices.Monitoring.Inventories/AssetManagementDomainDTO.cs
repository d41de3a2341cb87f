namespace Bradefen.Data.WebServices.Monitoring.Inventories {
	public class AssetManagementDomainDTO {
		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string DomainName { get; set; }

		public global::System.Collections.Generic.List<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementADForestDTO> Forests { get; set; }

		public int I3D { get; set; }
	}
}
