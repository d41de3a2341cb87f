namespace Bradefen.Interfaces.RMMMonitoring.Notification {
	public class MonCheckNotificationHelpdeskEmployeeAssignmentsFilter {
		public object I3Ds { get; set; }
	}
}
