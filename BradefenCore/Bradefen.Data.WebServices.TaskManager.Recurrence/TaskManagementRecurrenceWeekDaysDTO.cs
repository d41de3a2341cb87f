using System;

namespace Bradefen.Data.WebServices.TaskManager.Recurrence {
	public class TaskManagementRecurrenceWeekDaysDTO {
		public DayOfWeek WeekDay { get; set; }
	}
}
