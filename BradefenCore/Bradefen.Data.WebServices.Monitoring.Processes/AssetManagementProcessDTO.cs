using Bradefen.Data.WebServices.Sales.Customers;

namespace Bradefen.Data.WebServices.Monitoring.Processes {
	public class AssetManagementProcessDTO : global::TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public global::TaldaLia.Bradefen.WebServices.Entities.AssetManagementProcessToAssetDTO[] Assets { get; set; }

		public CustomerPreviewDTO Customer { get; set; }


		public string Name { get; set; }
	}
}
