namespace Bradefen.Interfaces.ScheduledTask {
	public class StoredScheduledTaskFilter {
		public string ExecutingDeviceHostName { get; set; }

		public global::System.Collections.Generic.List<int> I3Ds { get; set; }
	}
}
