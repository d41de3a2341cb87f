namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementServiceDTO {
		public string Account { get; set; }

		public string Caption { get; set; }

		public string Description { get; set; }

		public int DeviceI3D { get; set; }

		public string DisplayName { get; set; }

		public string ExecutableName { get; set; }

		public long I3D { get; set; }

		public string Name { get; set; }

		public int? ProcessID { get; set; }

		public int? ProcessId { get; set; }

		public string ServiceName { get; set; }

		public string StartMode { get; set; }

		public string StartType { get; set; }

		public bool? Started { get; set; }

		public string StartupType { get; set; }

		public string State { get; set; }

		public string Status { get; set; }
	}
}
