namespace Bradefen.Data.WebServices.DocuBoard.CustomerDashboard {
	public class DocuboardDashboardLicensesDTO {
		public string Office { get; set; }
	}
}
