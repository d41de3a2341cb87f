namespace Bradefen.Interfaces.Administration.Connections {
	public interface IDocumentationPageDialogManager {
	}
}
