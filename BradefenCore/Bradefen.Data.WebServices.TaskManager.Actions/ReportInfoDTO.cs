namespace Bradefen.Data.WebServices.TaskManager.Actions {
	public class ReportInfoDTO {
		public object I3D { get; set; }
	}
}
