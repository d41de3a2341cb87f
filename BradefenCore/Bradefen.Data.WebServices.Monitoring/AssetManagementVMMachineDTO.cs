namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVMMachineDTO {
		public global::System.Collections.Generic.List<AssetManagementVMHardwareDTO> AssetManagementVMHardwareList { get; set; }

		public global::System.Collections.Generic.List<AssetManagementVMSnapshotDTO> AssetManagementVMSnapshotList { get; set; }

		public string Identifier { get; set; }

		public int I3D { get; set; }

		public object PowerState { get; set; }

		public long TotalStorage { get; set; }

		public long UsedStorage { get; set; }

		public string VMName { get; set; }

		public long VirtualMachineHostI3D { get; set; }
	}
}
