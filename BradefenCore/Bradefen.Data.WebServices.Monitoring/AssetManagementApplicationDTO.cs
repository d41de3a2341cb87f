using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementApplicationDTO {
		public int DeviceI3D { get; set; }

		public string DeviceName { get; set; }

		public string DisplayName { get; set; }

		public int I3D { get; set; }

		public DateTime? InstallDate { get; set; }

		public string InstallLocation { get; set; }

		public DateTime InstallationDate { get; set; }

		public bool Is64Bit { get; set; }

		public string LicenseKey { get; set; }

		public string LicenseType { get; set; }

		public string Publisher { get; set; }

		public string ReleaseType { get; set; }

		public int? SystemComponent { get; set; }

		public string UninstallString { get; set; }

		public string Version { get; set; }

		public string IdentifyingNumber { get; set; }
	}
}
