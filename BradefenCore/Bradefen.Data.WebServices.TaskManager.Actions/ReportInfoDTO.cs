namespace Bradefen.Data.WebServices.TaskManager.Actions {
	public class ReportInfoDTO {
		public int I3D { get; set; }
	}
}
