namespace Bradefen.Interfaces.BL {
	public class IDocumentationPageLogic {
	}
}
