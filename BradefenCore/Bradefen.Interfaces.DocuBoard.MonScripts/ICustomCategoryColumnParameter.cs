namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public interface ICustomCategoryColumnParameter : global::Bradefen.Interfaces.CustomCategory.ICustomCategoryColumnParameter {
	}
}
