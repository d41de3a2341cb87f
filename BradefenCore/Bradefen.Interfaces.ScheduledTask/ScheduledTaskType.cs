namespace Bradefen.Interfaces.ScheduledTask {
	public enum ScheduledTaskType {
		Inventory
	}
}
