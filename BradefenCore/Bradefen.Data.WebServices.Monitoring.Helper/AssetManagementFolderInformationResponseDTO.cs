namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementFolderInformationResponseDTO {
		public global::System.Collections.Generic.List<AssetManagementFolderInformationDTO> Result { get; set; }
	}
}
