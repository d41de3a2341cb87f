namespace Bradefen.Interfaces.RMMMonitoring {
	public class MonCheckFilter {
		public object CheckTypes { get; set; }

		public global::System.Collections.Generic.List<int> DeviceI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> I3Ds { get; set; }

		public bool IsTemplate { get; set; }
	}
}
