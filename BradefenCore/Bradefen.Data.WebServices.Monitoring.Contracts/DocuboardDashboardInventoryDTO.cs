namespace Bradefen.Data.WebServices.Monitoring.Contracts {
	public class DocuboardDashboardInventoryDTO {
	}
}
