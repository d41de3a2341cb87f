namespace Bradefen.Common {
	public enum StatusType {
		Active,

		Deleted,

		OK,

		Published,

		Aktiv = Active
	}
}
