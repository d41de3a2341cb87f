namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class VariableWizardPage {
		public VariableWizardPage(object value) {
		}

		public VariableWizardPage(object value, string jobKonfigurieren) {
		}
	}
}
