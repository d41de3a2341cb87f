namespace Bradefen.Common {
	public enum StatusType {
		Active,
		Inactive,
		Deleted,
		OK,
		Published,
		Aktiv = Active
	}
}
