namespace Bradefen.Common {
	public enum StatusType {
		Active,
		Inactive,
		Deleted
	}
}
