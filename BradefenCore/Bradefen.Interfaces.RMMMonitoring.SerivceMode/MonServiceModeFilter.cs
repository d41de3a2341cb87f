namespace Bradefen.Interfaces.RMMMonitoring.SerivceMode {
	public class MonServiceModeFilter {
		public object AssignedObjectI3Ds { get; set; }

		public object AssignedObjectType { get; set; }

		public object I3Ds { get; set; }
	}
}
