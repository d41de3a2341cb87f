namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVMHardwareDTO {
		public static object CpuCores { get; set; }

		public static object Ram { get; set; }

		public static object VMHardwareVersion { get; set; }

		public static object VMHostName { get; set; }

		public static object Version { get; set; }

		public static object VmDiskTotalSizeNominal { get; set; }
	}
}
