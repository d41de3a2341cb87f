namespace Bradefen.Interfaces.ScheduledTask {
	public class ScheduledTaskIntervall {
		public static ScheduledTaskIntervall Always { get; set; }

		public static ScheduledTaskIntervall EveryWeek { get; set; }
	}
}
