namespace Bradefen.Data.WebServices.TaskManager.Actions {
	public class TaskManagementActionReportDTO {
		public int ReportDataI3D { get; set; }
	}
}
