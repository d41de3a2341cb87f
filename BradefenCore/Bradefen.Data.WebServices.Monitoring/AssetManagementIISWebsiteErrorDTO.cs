namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISWebsiteErrorDTO {
		public string HttpErrorCode { get; set; }
	}
}
