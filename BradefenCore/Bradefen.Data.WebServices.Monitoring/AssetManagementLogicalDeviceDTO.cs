namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementLogicalDeviceDTO {
		public bool? Automount { get; set; }

		public global::Bradefen.Interfaces.Bitlocker.AssetManagementBitlockerLockStatus BitlockerStatus { get; set; }

		public int DeviceI3D { get; set; }

		public string DeviceID { get; set; }

		public global::Bradefen.Interfaces.LogicalDevice.LogicalDeviceDriveType? DriveType { get; set; }

		public string EncryptionText { get; set; }

		public string FileSystem { get; set; }

		public string Filesystem { get; set; }

		public string FreeCapacity { get; set; }

		public int? Id { get; set; }

		public bool IsEncrypted { get; set; }

		public string MaxCapacity { get; set; }

		public string Name { get; set; }

		public string PersistentVolumeID { get; set; }

		public int? SerialNumber { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }

		public string VolumeName { get; set; }
	}
}
