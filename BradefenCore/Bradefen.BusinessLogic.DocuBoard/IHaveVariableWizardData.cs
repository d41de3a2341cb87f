namespace Bradefen.BusinessLogic.DocuBoard {
	public interface IHaveVariableWizardData {
	}
}
