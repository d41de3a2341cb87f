namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementRAIDControllerDTO {
		public string ControllerID { get; set; }

		public string ControllerName { get; set; }

		public string Description { get; set; }

		public string DriverName { get; set; }

		public string EnabledState { get; set; }

		public string HardwareVersion { get; set; }

		public object SerialNumber { get; set; }

		public int? StatusInfo { get; set; }

		public string SystemName { get; set; }
	}
}
