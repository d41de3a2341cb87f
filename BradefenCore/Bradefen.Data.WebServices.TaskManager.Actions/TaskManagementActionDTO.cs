namespace Bradefen.Data.WebServices.TaskManager.Actions {
	/// <summary>
	/// What a task does when it runs; the kinds of action derive from it.
	/// </summary>
	public class TaskManagementActionDTO {
		public int I3D { get; set; }
	}
}
