namespace Bradefen.Interfaces.ItPlaner {
	public enum TaskChecklistSuggestionsStatus {
		Open,
		Accepted,
		Rejected
	}
}
