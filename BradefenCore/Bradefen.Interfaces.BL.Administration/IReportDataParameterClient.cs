namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportDataParameterClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> StoreFastreportParameters(global::System.Collections.Generic.List<global::TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ReportDataParameterDTO> frParameters);
	}
}
