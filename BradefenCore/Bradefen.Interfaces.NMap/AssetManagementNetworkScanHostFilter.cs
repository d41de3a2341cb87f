namespace Bradefen.Interfaces.NMap {
	public class AssetManagementNetworkScanHostFilter {
	}
}
