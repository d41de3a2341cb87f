namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVMSnapshotDTO {
		public string SnapShotCreation { get; set; }

		public string SnapShotName { get; set; }
	}
}
