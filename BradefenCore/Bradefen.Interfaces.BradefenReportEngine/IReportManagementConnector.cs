namespace Bradefen.Interfaces.BradefenReportEngine {
	public interface IReportManagementConnector {
	}
}
