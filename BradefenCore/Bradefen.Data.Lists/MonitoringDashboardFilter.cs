namespace Bradefen.Data.Lists {
	public class MonitoringDashboardFilter {
	}
}
