namespace Bradefen.Host.RestRequests {
	public class VariableWizardPage {
		public VariableWizardPage(object value, string igelInventoryViewModel_IgelInventoryViewModel_IgelInventarisierung) {
		}
	}
}
