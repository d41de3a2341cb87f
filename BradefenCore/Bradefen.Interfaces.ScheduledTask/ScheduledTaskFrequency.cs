namespace Bradefen.Interfaces.ScheduledTask {
	public enum ScheduledTaskFrequency {
		Once,
		Weekly,
		Daily
	}
}
