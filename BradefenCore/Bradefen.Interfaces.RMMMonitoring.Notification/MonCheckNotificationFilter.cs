namespace Bradefen.Interfaces.RMMMonitoring.Notification {
	public class MonCheckNotificationFilter {
		public object DeviceI3Ds { get; set; }
	}
}
