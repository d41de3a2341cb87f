namespace Bradefen.Data.WebServices.TaskManager {
	public class TaskManagementTaskDTO {
	}
}
