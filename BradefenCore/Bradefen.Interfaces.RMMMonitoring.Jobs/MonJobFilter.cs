namespace Bradefen.Interfaces.RMMMonitoring.Jobs {
	public class MonJobFilter {
		public object DeviceI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> I3Ds { get; set; }

		public global::System.Collections.Generic.List<MonJobType> JobTypes { get; set; }

		public bool LoadDeviceJobs { get; set; }

		public bool OnlyActivatedJobs { get; set; }

		public bool? RepeatFilter { get; set; }
	}
}
