namespace Bradefen.Interfaces.RMMMonitoring.Bundle {
	public class MonCheckBundleToCheckAssignmentFilter {
	}
}
