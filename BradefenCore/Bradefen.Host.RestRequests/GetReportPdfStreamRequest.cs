using System;
using System.Collections.Generic;
using Bradefen.Data.Webservices.ReportEngine;

namespace Bradefen.Host.RestRequests {
	/// <summary>
	/// Asks the report engine for one report of a group rendered as PDF, with the parameter values to use.
	/// </summary>
	public class GetReportPdfStreamRequest {
		public Guid GroupGuid { get; set; }
		public int ReportI3D { get; set; }
		public IList<ReportGroupParameterDTO> ParameterDTOs { get; set; }
	}
}
