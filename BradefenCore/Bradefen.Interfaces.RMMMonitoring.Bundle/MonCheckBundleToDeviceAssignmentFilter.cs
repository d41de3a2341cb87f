namespace Bradefen.Interfaces.RMMMonitoring.Bundle {
	public class MonCheckBundleToDeviceAssignmentFilter {
	}
}
