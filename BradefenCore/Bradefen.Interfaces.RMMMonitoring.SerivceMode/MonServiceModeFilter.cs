namespace Bradefen.Interfaces.RMMMonitoring.SerivceMode {
	public class MonServiceModeFilter {
	}
}
