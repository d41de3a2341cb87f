namespace Bradefen.Data.WebServices.Accounts {
	public class IHaveVariableWizardData {
	}
}
