namespace Bradefen.Host.RestRequests {
	public interface IHaveVariableWizardData {
	}
}
