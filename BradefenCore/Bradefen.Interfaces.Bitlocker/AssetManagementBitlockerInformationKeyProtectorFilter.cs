namespace Bradefen.Interfaces.Bitlocker {
	public class AssetManagementBitlockerInformationKeyProtectorFilter {
	}
}
