using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;

namespace Bradefen.Data.Webservices.ReportEngine {
	public class ReportDataDTO : global::TaldaLia.Bradefen.WebServices.Entities.ReportEngine.NodeBaseEntityDTO {
		public string Description { get; set; }

		public int I3D { get; set; }

		public global::System.Collections.Generic.List<ReportGroupDTO> ParentGroups { get; set; }

		public global::System.Collections.Generic.List<ReportDataQueryDTO> Queries { get; set; }

		public byte[] ReportArray { get; set; }

		public object ReportBase64 { get; set; }

		public int ReportGroupToReportDataI3D { get; set; }
	}
}
