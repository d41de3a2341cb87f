namespace Bradefen.Interfaces.RMMMonitoring {
	public interface ICheckResultDashboardTab {
	}
}
