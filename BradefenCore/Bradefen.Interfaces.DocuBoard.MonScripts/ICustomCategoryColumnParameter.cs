namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public interface ICustomCategoryColumnParameter {
	}
}
