namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVMSnapshotDTO {
		public int VirtualMachineI3D { get; set; }

		public string SnapShotCreation { get; set; }

		public string SnapShotName { get; set; }
	}
}
