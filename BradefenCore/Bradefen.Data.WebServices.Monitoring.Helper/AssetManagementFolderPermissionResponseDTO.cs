namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementFolderPermissionResponseDTO {
		public object Result { get; set; }
	}
}
