namespace Bradefen.Interfaces.ItPlaner {
	public enum CategoryKind {
		Standard,
		Category,
		Management
	}
}
