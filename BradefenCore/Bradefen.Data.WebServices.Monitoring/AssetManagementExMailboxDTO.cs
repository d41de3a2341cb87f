namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxDTO {
		public object AssetManagementExMailboxFolderStatistics { get; set; }

		public object AssetManagementExMailboxPermissions { get; set; }

		public object AssetManagementExMailboxStatistics { get; set; }

		public object ExMailboxDBI3D { get; set; }

		public int I3D { get; set; }

		public static object MailboxDatabase { get; set; }

		public string Name { get; set; }
	}
}
