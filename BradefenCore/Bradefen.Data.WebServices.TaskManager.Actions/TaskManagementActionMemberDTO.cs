using Bradefen.Data.WebServices.Administration.Employees;

namespace Bradefen.Data.WebServices.TaskManager.Actions {
	public class TaskManagementActionMemberDTO {
		public EmployeePreviewDTO Employee { get; set; }
	}
}
