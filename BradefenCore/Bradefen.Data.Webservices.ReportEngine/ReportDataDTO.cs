namespace Bradefen.Data.Webservices.ReportEngine {
	public class ReportDataDTO {
		public string Description { get; set; }

		public int? I3D { get; set; }

		public string Name { get; set; }

		public global::System.Collections.Generic.List<ReportGroupDTO> ParentGroups { get; set; }

		public global::System.Collections.Generic.List<object> Queries { get; set; }

		public string ReportArray { get; set; }

		public object ReportBase64 { get; set; }

		public int ReportGroupToReportDataI3D { get; set; }

		public object State { get; set; }
	}
}
