namespace Bradefen.Interfaces.ScheduledTask {
	public class ScheduledTaskFrequency {
		public static ScheduledTaskFrequency Daily { get; set; }

		public static ScheduledTaskFrequency Once { get; set; }

		public static ScheduledTaskFrequency Unique { get; set; }

		public static ScheduledTaskFrequency Weekly { get; set; }
	}
}
