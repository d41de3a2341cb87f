namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementNotificationDTO {
		public string DeviceID { get; set; }

		public object DeviceName { get; set; }

		public int? HelpdeskI3D { get; set; }

		public bool ManualCreation { get; set; }

		public string QuantitativeNewState { get; set; }

		public string ShortInfo { get; set; }

		public object TaskIdent { get; set; }
	}
}
