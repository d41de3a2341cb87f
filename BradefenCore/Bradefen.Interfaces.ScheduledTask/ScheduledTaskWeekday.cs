namespace Bradefen.Interfaces.ScheduledTask {
	public class ScheduledTaskWeekday {
		public static ScheduledTaskWeekday Dienstag { get; set; }

		public static ScheduledTaskWeekday Donnerstag { get; set; }

		public static ScheduledTaskWeekday Freitag { get; set; }

		public static ScheduledTaskWeekday Friday { get; set; }

		public static ScheduledTaskWeekday Mittwoch { get; set; }

		public static ScheduledTaskWeekday Monday { get; set; }

		public static ScheduledTaskWeekday Montag { get; set; }

		public static ScheduledTaskWeekday None { get; set; }

		public static ScheduledTaskWeekday Samstag { get; set; }

		public static ScheduledTaskWeekday Saturday { get; set; }

		public static ScheduledTaskWeekday Sonntag { get; set; }

		public static ScheduledTaskWeekday Sunday { get; set; }

		public static ScheduledTaskWeekday Thursday { get; set; }

		public static ScheduledTaskWeekday Tuesday { get; set; }

		public static ScheduledTaskWeekday Wednesday { get; set; }
	}
}
