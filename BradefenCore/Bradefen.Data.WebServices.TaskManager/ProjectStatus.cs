namespace Bradefen.Data.WebServices.TaskManager {
	public enum ProjectStatus {
		Open,
		Finished,
		Enabled,
		Deleted
	}
}
