namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementBackupStatusCheckDTO {
		public string BackupJobId { get; set; }

		public object BackupJobName { get; set; }

		public int BackupTypeI3D { get; set; }

		public int I3D { get; set; }

		public bool IntegratedSecurity { get; set; }

		public string Password { get; set; }

		public string UserName { get; set; }
	}
}
