namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementExMailboxDatabaseDTO {
		public global::System.Collections.Generic.List<AssetManagementExMailboxDTO> AssetManagementExMailboxs { get; set; }

		public object ExServerI3D { get; set; }

		public object HasPublicFolderDatabase { get; set; }

		public int I3D { get; set; }

		public object IssueWarningQuota { get; set; }

		public string Name { get; set; }

		public object ProhibitSendQuota { get; set; }

		public object ProhibitSendReceiveQuota { get; set; }
	}
}
