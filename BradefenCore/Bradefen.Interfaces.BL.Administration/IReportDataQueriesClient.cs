namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportDataQueriesClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> DeleteReportDataQuery(int queryID);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<int>> SaveReportDataQuery(global::TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine.ReportDataQueryDTO query, int reportDataID);
	}
}
