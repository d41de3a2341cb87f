namespace Bradefen.Interfaces.Dalrotia {
	public class AssetManagementDalrotiaSchedulerProfileAssignmentFilter {
	}
}
