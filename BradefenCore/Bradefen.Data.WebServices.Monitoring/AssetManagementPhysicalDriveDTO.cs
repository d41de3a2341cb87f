namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementPhysicalDriveDTO {
		public string Capacity { get; set; }

		public string Description { get; set; }

		public string DeviceID { get; set; }

		public string ModelNumber { get; set; }

		public string Name { get; set; }

		public string SerialNumber { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }

		public string SystemName { get; set; }

		public bool IsPrimaryDrive { get; set; }
	}
}
