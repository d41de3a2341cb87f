namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxPermissionDTO {
		public static object AccessRights { get; set; }

		public object ExMailboxI3D { get; set; }

		public static object Name { get; set; }
	}
}
