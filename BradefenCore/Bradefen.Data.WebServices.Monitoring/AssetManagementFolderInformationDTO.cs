namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementFolderInformationDTO {
		public int CustomerI3D { get; set; }

		public int DeviceI3D { get; set; }

		public object FolderInformationTag { get; set; }

		public string FolderKeyValue { get; set; }

		public string FolderName { get; set; }

		public string FolderPath { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementFolderPermissionDTO> FolderPermissions { get; set; }

		public object FolderType { get; set; }

		public object I3D { get; set; }

		public bool IsShareRoot { get; set; }

		public object ParentTagInformation { get; set; }

		public bool PermissionsNotEqualToParent { get; set; }
	}
}
