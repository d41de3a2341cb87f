namespace Bradefen.Interfaces.Dalrotia {
	public interface IHaveVariableWizardData {
	}
}
