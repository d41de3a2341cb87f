namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVMHardwareDTO {
		public global::System.Collections.Generic.List<global::TaldaLia.Bradefen.WebServices.RestRequests.AssetManagementVMHardwareDeviceDTO> AssetManagementVMHardwareDeviceList { get; set; }

		public int I3D { get; set; }

		public int VirtualMachineI3D { get; set; }

		public object CpuCores { get; set; }

		public object Ram { get; set; }

		public object VMHardwareVersion { get; set; }

		public object VMHostName { get; set; }

		public object Version { get; set; }

		public object VmDiskTotalSizeNominal { get; set; }
	}
}
