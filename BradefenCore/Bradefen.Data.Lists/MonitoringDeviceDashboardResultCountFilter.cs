namespace Bradefen.Data.Lists {
	public class MonitoringDeviceDashboardResultCountFilter {
	}
}
