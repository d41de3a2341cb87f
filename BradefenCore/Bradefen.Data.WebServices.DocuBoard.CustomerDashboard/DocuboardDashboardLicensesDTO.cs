namespace Bradefen.Data.WebServices.DocuBoard.CustomerDashboard {
	public class DocuboardDashboardLicensesDTO {
	}
}
