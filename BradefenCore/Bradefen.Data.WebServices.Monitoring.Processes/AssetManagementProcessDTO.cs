using Bradefen.Data.WebServices.Sales.Customers;

namespace Bradefen.Data.WebServices.Monitoring.Processes {
	public class AssetManagementProcessDTO {
		public global::TaldaLia.Bradefen.WebServices.Entities.AssetManagementProcessToAssetDTO[] Assets { get; set; }

		public CustomerPreviewDTO Customer { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }
	}
}
