namespace Bradefen.Data.WebServices.Monitoring {
	public class VariableWizardEndAction {
		public VariableWizardEndAction(object value, object localizedString) {
		}
	}
}
