namespace Bradefen.Data.WebServices.DocuBoard.CustomerDashboard {
	public class DocuboardDashboardInventoryDTO {
		public int DeviceCount { get; set; }

		public string Kind { get; set; }
	}
}
