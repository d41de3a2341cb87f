namespace Bradefen.Interfaces.Bitlocker {
	public class AssetManagementBitlockerPolicyFilter {
	}
}
