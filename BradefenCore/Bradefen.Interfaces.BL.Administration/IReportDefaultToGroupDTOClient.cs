namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportDefaultToGroupDTOClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> StoreDefaultReportsToGroup(global::TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ReportDefaultToGroupDTO defaultReportsToGroup);
	}
}
