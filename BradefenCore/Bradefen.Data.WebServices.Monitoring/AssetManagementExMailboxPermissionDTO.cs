namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxPermissionDTO {
		public string AccessRights { get; set; }

		public object ExMailboxI3D { get; set; }

		public string Name { get; set; }
	}
}
