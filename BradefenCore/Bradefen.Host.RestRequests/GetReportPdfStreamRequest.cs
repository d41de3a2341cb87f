using System;
using System.Collections.Generic;
using Bradefen.Data.Webservices.ReportEngine;

namespace Bradefen.Host.RestRequests {
	public class GetReportPdfStreamRequest {
		public Guid GroupGuid { get; set; }

		public int ReportI3D { get; set; }

		public List<ReportGroupParameterDTO> ParameterDTOs { get; set; }
	}
}
