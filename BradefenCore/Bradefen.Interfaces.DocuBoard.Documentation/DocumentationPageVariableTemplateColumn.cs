namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public class DocumentationPageVariableTemplateColumn {
	}
}
