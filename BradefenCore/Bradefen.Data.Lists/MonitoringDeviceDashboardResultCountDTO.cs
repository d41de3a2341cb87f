namespace Bradefen.Data.Lists {
	public class MonitoringDeviceDashboardResultCountDTO {
	}
}
