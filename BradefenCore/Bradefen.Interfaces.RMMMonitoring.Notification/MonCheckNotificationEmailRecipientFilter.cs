namespace Bradefen.Interfaces.RMMMonitoring.Notification {
	public class MonCheckNotificationEmailRecipientFilter {
	}
}
