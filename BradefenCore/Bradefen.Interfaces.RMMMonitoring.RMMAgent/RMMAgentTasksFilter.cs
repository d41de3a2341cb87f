namespace Bradefen.Interfaces.RMMMonitoring.RMMAgent {
	public class RMMAgentTasksFilter {
		public object MonitoringAgentId { get; set; }

		public object TransponderAccess { get; set; }

		public object UserOnDeviceFilter { get; set; }
	}
}
