namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public interface IHaveVariableWizardData {
	}
}
