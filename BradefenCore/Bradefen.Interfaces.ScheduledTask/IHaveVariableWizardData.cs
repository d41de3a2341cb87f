namespace Bradefen.Interfaces.ScheduledTask {
	public class IHaveVariableWizardData {
	}
}
