namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementApplicationClassificationProductsDTO {
		public AssetManagementApplicationClassificationsDTO Classification { get; set; }

		public bool IsDsgvoRelevant { get; set; }

		public string Product { get; set; }
	}
}
