namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementMSBackupCheckDTO {
		public int I3D { get; set; }

		public int ValidateBackDays { get; set; }
	}
}
