namespace Bradefen.Interfaces.RMMMonitoring {
	public class DeviceRebootState {
		public static DeviceRebootState None { get; set; }

		public static DeviceRebootState Planned { get; set; }

		public static DeviceRebootState Requested { get; set; }

		public static DeviceRebootState Scheduled { get; set; }
	}
}
