namespace Bradefen.Data.WebServices.Administration {
	public class GroupRightAssignmentFilter {
		public global::System.Collections.Generic.List<int> GroupI3Ds { get; set; }

		public object I3Ds { get; set; }
	}
}
