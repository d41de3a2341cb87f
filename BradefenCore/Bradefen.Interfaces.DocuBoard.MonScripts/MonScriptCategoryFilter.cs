namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public class MonScriptCategoryFilter {
		public bool WithScripts { get; set; }
	}
}
