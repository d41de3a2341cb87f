using System;

namespace Bradefen.Data.WebServices.TaskManager.Recurrence {
	public class TaskManagementBaseRecurrenceDTO {
		public DateTime? AppointmentEnd { get; set; }

		public DateTime AppointmentStart { get; set; }

		public int? CountOfRecurrence { get; set; }

		public DateTime? EndTime { get; set; }

		public int ExecuteDaysBefore { get; set; }

		public TimeSpan? ExecuteAfterTime { get; set; }

		public int? NumberOfRecurrence { get; set; }

		public DateTime StartTime { get; set; }
	}
}
