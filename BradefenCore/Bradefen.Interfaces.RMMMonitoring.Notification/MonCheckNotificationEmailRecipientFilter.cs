namespace Bradefen.Interfaces.RMMMonitoring.Notification {
	public class MonCheckNotificationEmailRecipientFilter {
		public object I3Ds { get; set; }
	}
}
