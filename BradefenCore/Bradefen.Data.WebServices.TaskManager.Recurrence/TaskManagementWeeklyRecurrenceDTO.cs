using System.Collections.Generic;

namespace Bradefen.Data.WebServices.TaskManager.Recurrence {
	public class TaskManagementWeeklyRecurrenceDTO : TaskManagementBaseRecurrenceDTO {
		public int EveryNWeeks { get; set; }

		public List<TaskManagementRecurrenceWeekDaysDTO> Days { get; set; }
	}
}
