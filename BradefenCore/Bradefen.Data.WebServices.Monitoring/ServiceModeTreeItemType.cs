namespace Bradefen.Data.WebServices.Monitoring {
	public class ServiceModeTreeItemType {
		public static ServiceModeTreeItemType Customer { get; set; }

		public static ServiceModeTreeItemType Device { get; set; }

		public static ServiceModeTreeItemType DeviceCategory { get; set; }
	}
}
