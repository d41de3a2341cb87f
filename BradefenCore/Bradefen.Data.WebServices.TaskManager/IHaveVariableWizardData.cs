namespace Bradefen.Data.WebServices.TaskManager {
	public interface IHaveVariableWizardData {
	}
}
