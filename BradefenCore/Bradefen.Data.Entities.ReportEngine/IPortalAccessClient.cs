namespace Bradefen.Data.Entities.ReportEngine {
	public interface IPortalAccessClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result> DeactivatePortalReport(global::Bradefen.Data.Entities.ReportEngine.ReportVersionDataEntity reportVersionDataEntity, string groupGuid);

		global::System.Threading.Tasks.Task<global::Bradefen.Host.Messages.Response<global::Bradefen.Data.WebServices.Administration.AppRightPreviewDTO>> GetCurrentUserAppRights();
	}
}
