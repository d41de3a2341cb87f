namespace Bradefen.Data.WebServices.Administration {
	public class GroupUserAssignmentFilter {
		public global::System.Collections.Generic.List<int> GroupI3Ds { get; set; }

		public object I3Ds { get; set; }
	}
}
