namespace Bradefen.Interfaces.Bitlocker {
	public class AssetManagementBitlockerInformationFilter {
	}
}
