namespace Bradefen.Interfaces.RMMMonitoring.Bundle {
	public interface ICheckResultDashboardTab {
	}
}
