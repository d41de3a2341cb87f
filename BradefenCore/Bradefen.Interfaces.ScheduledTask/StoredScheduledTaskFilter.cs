namespace Bradefen.Interfaces.ScheduledTask {
	public class StoredScheduledTaskFilter {
		public string ExecutingDeviceHostName { get; set; }

		public object I3Ds { get; set; }
	}
}
