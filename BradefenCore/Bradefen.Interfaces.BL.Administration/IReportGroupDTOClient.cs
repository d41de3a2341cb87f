namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportGroupDTOClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<global::System.Collections.Generic.IList<global::Bradefen.Data.Webservices.ReportEngine.ReportGroupDTO>>> GetReportGroupDTO();

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> SaveGroupExportDaten(int groupID, bool active, string path, string fileName);
	}
}
