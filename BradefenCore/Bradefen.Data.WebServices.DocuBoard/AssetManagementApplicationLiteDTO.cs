namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementApplicationLiteDTO {
		public object DisplayName { get; set; }

		public string Publisher { get; set; }
	}
}
