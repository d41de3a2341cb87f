using System;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.TaskManager.Recurrence;

namespace Bradefen.Data.WebServices.TaskManager {
	public class TaskManagementTaskDTO {
		public global::Bradefen.Data.WebServices.TaskManager.Actions.TaskManagementActionDTO Action { get; set; }

		public DateTime ChangedDate { get; set; }

		public EmployeePreviewDTO CreatedBy { get; set; }

		public DateTime CreatedDate { get; set; }

		public string Description { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }

		public TaskManagementBaseRecurrenceDTO Recurrence { get; set; }

		public ProjectStatus Status { get; set; }
	}
}
