namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public interface IWordDocPlaceholder {
		object Caption { get; set; }

		string Key { get; set; }

		DocumentationPageVariableType Type { get; set; }
	}
}
