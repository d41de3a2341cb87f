namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISWebsiteServerBindingDTO {
		public string HostName { get; set; }
	}
}
