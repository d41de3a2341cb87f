namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public interface IDocumentationPageDialogManager {
	}
}
