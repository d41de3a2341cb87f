namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementApplicationLiteDTO {
		public string DisplayName { get; set; }

		public string Publisher { get; set; }
	}
}
