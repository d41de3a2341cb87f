namespace Bradefen.Data.Entities.ReportEngine {
	public interface IPortalAccessClient {
	}
}
