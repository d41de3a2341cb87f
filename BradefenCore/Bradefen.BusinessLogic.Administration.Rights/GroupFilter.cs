namespace Bradefen.BusinessLogic.Administration.Rights {
	public class GroupFilter {
	}
}
