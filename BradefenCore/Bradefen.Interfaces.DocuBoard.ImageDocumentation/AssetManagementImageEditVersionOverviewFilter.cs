namespace Bradefen.Interfaces.DocuBoard.ImageDocumentation {
	public class AssetManagementImageEditVersionOverviewFilter {
		public int? ImageI3D { get; set; }
	}
}
