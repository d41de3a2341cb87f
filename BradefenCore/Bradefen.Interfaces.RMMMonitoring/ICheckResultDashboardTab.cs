namespace Bradefen.Interfaces.RMMMonitoring {
	public interface ICheckResultDashboardTab {
		object LayoutKey { get; set; }
	}
}
