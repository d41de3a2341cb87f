namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISWebsiteFilterDTO {
		public string Name { get; set; }
	}
}
