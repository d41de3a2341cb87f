namespace Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment {
	public class MonConditionalAssignmentFilter {
		public object ParentObjectI3Ds { get; set; }

		public MonConditionalAssignmentParentType ParentObjectType { get; set; }
	}
}
