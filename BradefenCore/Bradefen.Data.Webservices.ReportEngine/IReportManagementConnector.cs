namespace Bradefen.Data.Webservices.ReportEngine {
	public interface IReportManagementConnector {
	}
}
