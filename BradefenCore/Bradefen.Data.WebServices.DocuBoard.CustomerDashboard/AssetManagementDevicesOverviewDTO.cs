namespace Bradefen.Data.WebServices.DocuBoard.CustomerDashboard {
	public class AssetManagementDevicesOverviewDTO {
		public int CustomerI3D { get; set; }
		public string CustomerName { get; set; }

		public string DeviceClass { get; set; }

		public string DeviceTitle { get; set; }

		public double? DiskStorageAmountAvailableInGb { get; set; }

		public double? DiskStorageAmountInGb { get; set; }

		public int I3D { get; set; }

		public bool IsOnline { get; set; }

		public bool? IsSystemCralwerInstalled { get; set; }

		public string LastUserOfDevice { get; set; }

		public string LicenseOfSystem { get; set; }

		public string LicenseTypeOfSystem { get; set; }

		public string OS { get; set; }

		public string OsVersionName { get; set; }

		public string OsVersionType { get; set; }

		public double? RamInGb { get; set; }

		public string ShortDescription { get; set; }

		public string ShortName { get; set; }
	}
}
