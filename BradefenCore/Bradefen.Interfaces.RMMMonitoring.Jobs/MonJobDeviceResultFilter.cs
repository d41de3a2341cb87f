namespace Bradefen.Interfaces.RMMMonitoring.Jobs {
	public class MonJobDeviceResultFilter {
	}
}
