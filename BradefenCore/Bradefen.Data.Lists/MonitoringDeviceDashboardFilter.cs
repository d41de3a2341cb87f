namespace Bradefen.Data.Lists {
	public class MonitoringDeviceDashboardFilter {
	}
}
