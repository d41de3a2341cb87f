namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public class IWordDocPlaceholder {
		public object Caption { get; set; }

		public string Key { get; set; }

		public DocumentationPageVariableType Type { get; set; }
	}
}
