namespace Bradefen.Interfaces.RMMMonitoring.Bundle {
	public class MonCheckBundleFilter {
	}
}
