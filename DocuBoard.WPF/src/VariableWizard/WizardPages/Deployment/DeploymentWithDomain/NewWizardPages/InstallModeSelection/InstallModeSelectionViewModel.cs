/*
 * Wizard page for choosing the installation kind, shown with the deployment icon and a localized
 * title. It acts only when another page pushes NewDeploymentWizardData: the page is enabled, keeps
 * that data for binding and sets its InstallationKind to Deployment.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.NewWizardPages.InstallModeSelection {
    public class InstallModeSelectionViewModel : VariableWizardPage {
        private IWindowManager _windowManager;
        private NewDeploymentWizardData _wizardData;

        public NewDeploymentWizardData WizardData
        {
            get => _wizardData;
            set {
                _wizardData = value;
                NotifyOfPropertyChange();
            }
        }
        public InstallModeSelectionViewModel(IWindowManager windowManager) : base(new BitmapImage(ResourceLinks.Deployment), LocalizedStrings.DalrotiaConfigurationWizardView_Installationsart) {
            _windowManager = windowManager;
        }

        /// <summary>
        /// Other data types leave this page untouched, but the base handler runs for every push;
        /// each matching push resets InstallationKind to Deployment, overwriting any earlier
        /// choice.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData) {
            if(wizardData is NewDeploymentWizardData newDeploymentData) {
                IsEnabled = true;
                WizardData = newDeploymentData;
                WizardData.InstallationKind = DeploymentInstallationKind.Deployment;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
