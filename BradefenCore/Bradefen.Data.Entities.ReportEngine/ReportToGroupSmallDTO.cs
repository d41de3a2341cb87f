namespace Bradefen.Data.Entities.ReportEngine {
	public class ReportToGroupSmallDTO {
		public int I3D { get; set; }

		public int ReportDataI3D { get; set; }

		public int ReportGroupI3D { get; set; }

		public string ReportName { get; set; }

		public int State { get; set; }
	}
}
