using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementMappedDriveDTO {
		public string Description { get; set; }

		public string DeviceID { get; set; }

		public static object DiscName { get; set; }

		public static object DiscSerialNumber { get; set; }

		public static object DriveLetter { get; set; }

		public string DriveName { get; set; }

		public string FileSystem { get; set; }

		public static object FreeGB { get; set; }

		public string FreeSpace { get; set; }

		public static object GB { get; set; }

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
