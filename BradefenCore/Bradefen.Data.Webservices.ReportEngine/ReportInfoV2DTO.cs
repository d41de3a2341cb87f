namespace Bradefen.Data.Webservices.ReportEngine {
	public class ReportInfoV2DTO {
		public int I3D { get; set; }

		public string Name { get; set; }
	}
}
