namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public interface IWordDocPlaceholder {
		string Caption { get; set; }

		string Key { get; set; }

		DocumentationPageVariableType Type { get; set; }
	}
}
