namespace Bradefen.Interfaces.NMap {
	public class AssetManagementNetworkScanPortFilter {
	}
}
