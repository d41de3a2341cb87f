namespace Bradefen.Interfaces.RMMMonitoring {
	public class MonCheckNotificationSettingsFilter {
	}
}
