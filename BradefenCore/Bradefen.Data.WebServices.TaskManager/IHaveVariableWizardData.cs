namespace Bradefen.Data.WebServices.TaskManager {
	public class IHaveVariableWizardData {
	}
}
