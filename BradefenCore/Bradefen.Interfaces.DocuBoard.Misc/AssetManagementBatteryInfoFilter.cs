namespace Bradefen.Interfaces.DocuBoard.Misc {
	public class AssetManagementBatteryInfoFilter {
	}
}
