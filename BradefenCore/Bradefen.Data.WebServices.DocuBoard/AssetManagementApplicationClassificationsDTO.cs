namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementApplicationClassificationsDTO {
		public string Caption { get; set; }

		public string Description { get; set; }

		public string ShortSign { get; set; }
	}
}
