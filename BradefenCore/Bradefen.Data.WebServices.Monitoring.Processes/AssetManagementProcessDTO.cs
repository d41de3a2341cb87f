using Bradefen.Data.WebServices.Sales.Customers;

namespace Bradefen.Data.WebServices.Monitoring.Processes {
	public class AssetManagementProcessDTO {
		public global::System.Collections.Generic.List<object> Assets { get; set; }

		public CustomerPreviewDTO Customer { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }
	}
}
