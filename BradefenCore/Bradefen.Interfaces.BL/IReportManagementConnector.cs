namespace Bradefen.Interfaces.BL {
	public class IReportManagementConnector {
	}
}
