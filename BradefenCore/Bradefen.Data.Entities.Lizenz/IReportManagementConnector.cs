namespace Bradefen.Data.Entities.Lizenz {
	public interface IReportManagementConnector {
	}
}
