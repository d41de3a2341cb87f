namespace Bradefen.BusinessLogic.Administration.Rights {
	public class GroupFilter {
		public bool AllGroups { get; set; }

		public bool OwnGroups { get; set; }
	}
}
