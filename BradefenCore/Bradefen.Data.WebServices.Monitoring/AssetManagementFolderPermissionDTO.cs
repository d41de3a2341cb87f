using System.Security.AccessControl;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementFolderPermissionDTO {
		public string AccountDomainSid { get; set; }

		public string AccountSid { get; set; }

		public int FolderI3D { get; set; }

		public AccessControlType Permission { get; set; }

		public FileSystemRights PermissionType { get; set; }

		public string UserName { get; set; }
	}
}
