namespace Bradefen.Interfaces.Documentation {
	public enum DocumentationPageType {
		DokuDocument
	}
}
