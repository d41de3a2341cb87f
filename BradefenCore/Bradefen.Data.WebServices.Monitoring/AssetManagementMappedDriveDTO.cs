using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementMappedDriveDTO {
		public string Description { get; set; }

		public string DeviceID { get; set; }

		public string DiscName { get; set; }

		public string DiscSerialNumber { get; set; }

		public string DriveLetter { get; set; }

		public string DriveName { get; set; }

		public string FileSystem { get; set; }

		public double? FreeGB { get; set; }

		public string FreeSpace { get; set; }

		public double? GB { get; set; }

		public DateTime? InstallDate { get; set; }

		public string Path { get; set; }

		public string RemotePath { get; set; }

		public string Space { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }

		public string SystemName { get; set; }

		public string VolumeSerialNumber { get; set; }
	}
}
