namespace Bradefen.Data.WebServices.DocuBoard.CustomerDashboard {
	public class AssetManagementDevicesOverviewDTO {
		public int CustomerI3D { get; set; }
		public string CustomerName { get; set; }

		public string DeviceClass { get; set; }

		public static object DeviceTitle { get; set; }

		public static object DiskStorageAmountAvailableInGb { get; set; }

		public static object DiskStorageAmountInGb { get; set; }

		public int I3D { get; set; }

		public bool IsOnline { get; set; }

		public bool? IsSystemCralwerInstalled { get; set; }

		public static object LastUserOfDevice { get; set; }

		public static object LicenseOfSystem { get; set; }

		public static object LicenseTypeOfSystem { get; set; }

		public string OS { get; set; }

		public static object OsVersionName { get; set; }

		public static object OsVersionType { get; set; }

		public static object RamInGb { get; set; }

		public static object ShortDescription { get; set; }

		public string ShortName { get; set; }
	}
}
