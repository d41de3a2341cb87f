namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportVersionDataClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> DeleteReport(int reportID, int? groupID);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<global::System.Collections.Generic.IList<global::Bradefen.Data.Entities.ReportEngine.ReportVersionDataEntity>>> GetPortalReports();

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> ReportSetActivated(int reportID, int groupID);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> SetReportAsDeactivated(int reportID, global::System.Collections.Generic.List<int> groupIDs, bool lastReport);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> UploadReportToPortal(int reportID, int groupID);
	}
}
