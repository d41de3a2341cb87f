namespace Bradefen.Data.WebServices.TaskManager.Recurrence {
	public class TaskManagementDailyRecurrenceDTO : TaskManagementBaseRecurrenceDTO {
		public int? DayInterval { get; set; }

		public bool EveryWeekday { get; set; }
	}
}
