using Bradefen.Data.WebServices.Monitoring.Helper;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementFolderInformationDTO {
		public global::System.DateTime? CreatedDatetime { get; set; }

		public int CustomerI3D { get; set; }

		public int DeviceI3D { get; set; }

		public AssetManagementFolderInformationTagDTO FolderInformationTag { get; set; }

		public string FolderKeyValue { get; set; }

		public string FolderName { get; set; }

		public string FolderPath { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementFolderPermissionDTO> FolderPermissions { get; set; }

		public ShareFolderType FolderType { get; set; }

		public object I3D { get; set; }

		public bool IsShareRoot { get; set; }

		public AssetManagementFolderInformationTagDTO ParentTagInformation { get; set; }

		public bool PermissionsNotEqualToParent { get; set; }
	}
}
