namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public class MonScriptCategoryFilter {
	}
}
