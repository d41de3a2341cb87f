namespace Bradefen.Data.WebServices.DocuBoard.Misc {
	public interface IHaveVariableWizardData {
	}
}
