namespace Bradefen.Interfaces.ScheduledTask {
	public class StoredScheduledTaskFilter {
	}
}
