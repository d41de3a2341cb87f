using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementOSDTO {
		public string BootDevice { get; set; }

		public string CountryCode { get; set; }

		public int DeviceI3D { get; set; }

		public string CsdVersion { get; set; }

		public string CurrentTimeZone { get; set; }

		public string Description { get; set; }

		public string DisplayVersion { get; set; }

		public string FreePhysicalMemory { get; set; }

		public DateTime InstallDate { get; set; }

		public DateTime? LastBootupTime { get; set; }

		public string LicenseKey { get; set; }

		public object LicenseType { get; set; }

		public string OSArchitecture { get; set; }

		public string SupportedOS { get; set; }

		public int? OSLanguage { get; set; }

		public int? OSProductSuite { get; set; }

		public int? OSType { get; set; }

		public int? ProductType { get; set; }

		public string Publisher { get; set; }

		public string RegisteredUser { get; set; }

		public string ReportedOS { get; set; }

		public string SerialNumber { get; set; }

		public int? ServicePackMajorVersion { get; set; }

		public int? ServicePackMinorVersion { get; set; }

		public string SystemDrive { get; set; }

		public string Version { get; set; }

		public string Architecture { get; set; }

		public string DisplayNameWithServicePack { get; set; }

		public string Manufacturer { get; set; }

		public string OSLicenseKey { get; set; }

		public string OSSerialNumber { get; set; }

		public string UpdateState { get; set; }
	}
}
