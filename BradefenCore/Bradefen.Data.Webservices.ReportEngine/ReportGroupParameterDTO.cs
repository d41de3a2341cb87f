namespace Bradefen.Data.Webservices.ReportEngine {
	public class ReportGroupParameterDTO {
		public string Name { get; set; }

		public string ShortName { get; set; }

		public string Value { get; set; }
	}
}
