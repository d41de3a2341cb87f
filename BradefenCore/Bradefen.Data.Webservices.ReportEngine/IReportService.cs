namespace Bradefen.Data.Webservices.ReportEngine {
	public class IReportService {
	}
}
