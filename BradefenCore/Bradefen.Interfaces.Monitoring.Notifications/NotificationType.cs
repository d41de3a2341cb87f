namespace Bradefen.Interfaces.Monitoring.Notifications {
	public enum NotificationType {
		MonCheck,
		ActivityFeed,
		MonCheckNotification,
		ActivityNotification,
		Server,
		EMAIL
	}
}
