using System;

namespace Bradefen.Data.WebServices.TaskManager.Recurrence {
	public class TaskManagementYearlyRecurrenceDTO : TaskManagementBaseRecurrenceDTO {
		public int? DayOfMonth { get; set; }

		public int Month { get; set; }

		public int? WeekInterval { get; set; }

		public DayOfWeek? WeekDay { get; set; }
	}
}
