namespace Bradefen.Interfaces.DocuBoard.ImageDocumentation {
	public class AssetManagementImageEditImageOverviewFilter {
		public int? CustomerI3D { get; set; }
	}
}
