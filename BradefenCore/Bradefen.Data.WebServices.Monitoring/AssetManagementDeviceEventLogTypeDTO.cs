namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDeviceEventLogTypeDTO {
		public string EventLogType { get; set; }

		public bool IsActive { get; set; }
	}
}
