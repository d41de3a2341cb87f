namespace Bradefen.Interfaces.BL.Administration {
	public interface ICreateReportClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<string>> ExecuteReportEngineQuery(string statement, string parameters);

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<byte[]>> GeneratePdfReport(int reportID, global::System.Guid groupGuid, global::System.Collections.Generic.List<global::Bradefen.Data.Webservices.ReportEngine.ReportGroupParameterDTO> parametersDTO);

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<string>> GetParameterTable(object groupId, int userId);

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<global::TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ReportDataParameterDTO>> GetReportStandardParameters(int reportGroupToReportDataID, int userID);
	}
}
