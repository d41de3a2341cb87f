namespace Bradefen.Data.Webservices.ReportEngine {
	public class ReportGroupDTO : global::TaldaLia.Bradefen.WebServices.Entities.ReportEngine.NodeBaseEntityDTO {
		public string CustomExportFilename { get; set; }

		public ReportDataDTO DefaultFaxReport { get; set; }

		public ReportDataDTO DefaultMailReport { get; set; }

		public ReportDataDTO DefaultPrintReport { get; set; }

		public global::System.Collections.Generic.List<ReportGroupDTO> Groups { get; set; }

		public global::System.Guid Guid { get; set; }

		public int I3D { get; set; }

		public object ID { get; set; }

		public bool PDFExportActive { get; set; }

		public string PDFExportPath { get; set; }

		public global::System.Collections.Generic.List<ReportGroupParameterDTO> Parameters { get; set; }

		public ReportGroupDTO ParentGroup { get; set; }

		public global::System.Collections.Generic.List<ReportDataDTO> Reports { get; set; }
	}
}
