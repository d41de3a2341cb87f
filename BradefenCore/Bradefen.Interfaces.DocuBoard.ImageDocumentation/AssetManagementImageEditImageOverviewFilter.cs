namespace Bradefen.Interfaces.DocuBoard.ImageDocumentation {
	public class AssetManagementImageEditImageOverviewFilter {
	}
}
