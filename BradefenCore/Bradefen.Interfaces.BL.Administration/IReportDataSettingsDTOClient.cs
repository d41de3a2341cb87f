namespace Bradefen.Interfaces.BL.Administration {
	public interface IReportDataSettingsDTOClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> CopyPrinterSetting(global::System.Collections.Generic.List<int> settingsIDs, int targetEmployeeID);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> DeletePrinterSetting(global::System.Collections.Generic.List<int> settingsIDs, int reportID, int reportToGroupID);

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<global::TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ReportDataSettingsDTO>> GetCompleteReportToGroupSettings(int reportToGroupID);

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<global::System.Collections.Generic.IList<global::TaldaLia.Bradefen.WebServices.Entities.ReportSettingsListDTO>>> LoadReportDataSettings();

		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<int>> StoredataSettings(global::TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ReportDataSettingsDTO settingsDTO);
	}
}
