namespace Bradefen.Host.RestRequests {
	public class VariableWizardPage {
		public VariableWizardPage(object value, string softwareUninstallationViewModel_SoftwareUninstallationViewModel_SoftwareAuswahl) {
		}
	}
}
