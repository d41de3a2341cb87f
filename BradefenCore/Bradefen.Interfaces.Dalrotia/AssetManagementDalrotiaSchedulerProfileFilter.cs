namespace Bradefen.Interfaces.Dalrotia {
	public class AssetManagementDalrotiaSchedulerProfileFilter {
	}
}
