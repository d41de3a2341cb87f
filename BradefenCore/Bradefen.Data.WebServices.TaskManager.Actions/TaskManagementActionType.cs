namespace Bradefen.Data.WebServices.TaskManager.Actions {
	public enum TaskManagementActionType {
		Helpdesk,
		Report
	}
}
