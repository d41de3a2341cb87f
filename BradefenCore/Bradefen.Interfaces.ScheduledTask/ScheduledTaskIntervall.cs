namespace Bradefen.Interfaces.ScheduledTask {
	public enum ScheduledTaskIntervall {
		Always,
		EveryWeek
	}
}
