namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public class AssetManagementAntivirusProductFilter {
	}
}
