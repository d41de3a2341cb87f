namespace Bradefen.Interfaces.ScheduledTask {
	public interface IHaveVariableWizardData {
	}
}
