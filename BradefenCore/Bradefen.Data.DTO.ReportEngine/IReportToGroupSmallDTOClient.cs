namespace Bradefen.Data.DTO.ReportEngine {
	public interface IReportToGroupSmallDTOClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<global::System.Collections.Generic.IList<global::Bradefen.Data.Entities.ReportEngine.ReportToGroupSmallDTO>>> LoadAllReportsToGroups();
	}
}
