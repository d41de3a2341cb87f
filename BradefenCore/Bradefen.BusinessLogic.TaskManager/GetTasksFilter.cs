namespace Bradefen.BusinessLogic.TaskManager {
	public class GetTasksFilter {
	}
}
