namespace Bradefen.Host.Client {
	public static class AssetManagementDalrotiaSchedulerProfileClient {
	}
}
