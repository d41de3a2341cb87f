namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementFolderPermissionResponseDTO {
		public global::System.Collections.Generic.List<AssetManagementFolderPermissionDTO> Result { get; set; }
	}
}
