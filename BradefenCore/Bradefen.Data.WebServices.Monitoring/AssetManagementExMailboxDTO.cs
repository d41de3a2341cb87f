namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxDTO {
		public global::System.Collections.Generic.List<AssetManagementExMailboxFolderStatisticDTO> AssetManagementExMailboxFolderStatistics { get; set; }

		public global::System.Collections.Generic.List<AssetManagementExMailboxPermissionDTO> AssetManagementExMailboxPermissions { get; set; }

		public global::System.Collections.Generic.List<AssetManagementExMailboxStatisticDTO> AssetManagementExMailboxStatistics { get; set; }

		public object ExMailboxDBI3D { get; set; }

		public int I3D { get; set; }

		public object MailboxDatabase { get; set; }

		public string Name { get; set; }
	}
}
