namespace Bradefen.Interfaces.ItPlaner {
	public class TaskChecklistSuggestionFilter {
	}
}
