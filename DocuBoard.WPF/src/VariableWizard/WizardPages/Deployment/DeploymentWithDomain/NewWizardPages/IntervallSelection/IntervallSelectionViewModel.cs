/*
 * Wizard page titled "Intervall" with the time icon, exposing the deployment job for binding; the
 * job comes from NewDeploymentWizardData pushed by another page.
 */
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard;
using DocuBoard.WPF.Resources;
using System.Windows.Media.Imaging;
using DocuBoard.BL.VariableWizard.WizardData;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.NewWizardPages.IntervallSelection {
    public class IntervallSelectionViewModel : VariableWizardPage {
        private PatchManagementDeployableJobDTO _job;

        public IntervallSelectionViewModel() : base(new BitmapImage(ResourceLinks.Time), "Intervall") {
            
        }
        public PatchManagementDeployableJobDTO Job {
            get => _job;
            set {
                _job = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Only NewDeploymentWizardData enables the page and replaces Job; any other data leaves
        /// both as they were, and the base handler runs in every case.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData) {
            if(wizardData is NewDeploymentWizardData newDeploymentData) {
                IsEnabled = true;
                Job = newDeploymentData.Job;
            }
            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
