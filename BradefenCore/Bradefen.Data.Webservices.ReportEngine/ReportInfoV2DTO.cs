namespace Bradefen.Data.Webservices.ReportEngine {
	public class ReportInfoV2DTO {
		public string Name { get; set; }
	}
}
