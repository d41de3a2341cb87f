namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public interface ICheckResultDashboardTab {
	}
}
