namespace Bradefen.Data.WebServices.DocuBoard {
	public interface IHaveVariableWizardData {
	}
}
