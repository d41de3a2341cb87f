namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVMHardwareDTO {
		public global::System.Collections.Generic.List<global::TaldaLia.Bradefen.WebServices.RestRequests.AssetManagementVMHardwareDeviceDTO> AssetManagementVMHardwareDeviceList { get; set; }

		public int I3D { get; set; }

		public int VirtualMachineI3D { get; set; }

		public static object CpuCores { get; set; }

		public static object Ram { get; set; }

		public static object VMHardwareVersion { get; set; }

		public static object VMHostName { get; set; }

		public static object Version { get; set; }

		public static object VmDiskTotalSizeNominal { get; set; }
	}
}
