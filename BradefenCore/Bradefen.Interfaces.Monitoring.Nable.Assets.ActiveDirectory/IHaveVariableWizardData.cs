namespace Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory {
	public interface IHaveVariableWizardData {
	}
}
