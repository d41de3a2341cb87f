using System;

namespace Bradefen.Data.WebServices.TaskManager.Recurrence {
	public class TaskManagementMonthlyRecurrenceDTO : TaskManagementBaseRecurrenceDTO {
		public int? DayOfMonth { get; set; }

		public int MonthInterval { get; set; }

		public int? WeekInterval { get; set; }

		public DayOfWeek? WeekDay { get; set; }
	}
}
