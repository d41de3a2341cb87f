namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportDataDTOClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> CopyReportDataItem(int reportDataID, int sourceGroupID, int targetGroupID);

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<global::Bradefen.Data.Webservices.ReportEngine.ReportDataDTO>> CreateCopyReport(int reportID, string reportName, int groupID, int sourceReportToGroupID);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<global::Bradefen.Data.Webservices.ReportEngine.ReportDataDTO>> CreateLinkReport(int reportID, int groupID, int sourceReportToGroupID);

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<global::Bradefen.Data.Webservices.ReportEngine.ReportDataDTO>> GetReportDataByI3D(int reportDataI3D);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<int>> GetReportToGroupID(int groupID, int reportDataID);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> RenameReport(int reportID, string newName);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<global::System.Collections.Generic.List<int>>> StoreReportData(global::Bradefen.Data.Webservices.ReportEngine.ReportDataDTO report);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> UpdateFastreport(global::Bradefen.Data.Webservices.ReportEngine.ReportDataDTO reportData, string report);
	}
}
