namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportGroupParameterClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> SaveReportParameters(string parameters, global::System.Collections.Generic.List<global::Bradefen.Data.Webservices.ReportEngine.ReportGroupParameterDTO> parametersGroup);
	}
}
