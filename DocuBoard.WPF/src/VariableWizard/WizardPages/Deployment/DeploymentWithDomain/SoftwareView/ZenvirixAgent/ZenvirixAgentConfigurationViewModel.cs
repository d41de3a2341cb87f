/*
 * Wizard page that collects an optional alternative installation path for the agent. It sends the
 * path to other wizard pages together with a webservice URL. The URL is read once from local
 * authentication data when the page is constructed. The configuration is pushed on every path
 * change and again before the wizard moves on, so listeners always get the latest path. The page
 * also keeps the last customer-selection data pushed by other pages.
 */
using System.Windows.Media.Imaging;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.ZenvirixAgent;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent
{
    public class ZenvirixAgentConfigurationViewModel : VariableWizardPage
    {
        private string _alternativeInstallationPath;
        private string _webserviceUrl1;
        private InventoryWizardPageCustomerSelected _customer;

        public ZenvirixAgentConfigurationViewModel(ILocalInformationStorageService authenticationDatabaseService) : base(new BitmapImage(ResourceLinks.Deployment), LocalizedStrings.ZenvirixAgentEinrichten)
        {
            var authenticationData = authenticationDatabaseService.LoadLocalInformation<Contracts.ExchangeServer.DataObjects.BradefenAuthenticationDTO>();
            // When no authentication data is stored, the URL stays null and is pushed as null in
            // every configuration.
            _webserviceUrl1 = authenticationData?.WebserviceURL;
        }


        public string AlternativeInstallationPath
        {
            get
            {
                return _alternativeInstallationPath;
            }
            set
            {
                // The setter raises no property change notification and pushes even when the value
                // has not changed.
                _alternativeInstallationPath = value;
                PushConfiguration();
            }
        }

        public override void BeforeNextPage(VariableWizardPage nextPage)
        {
            PushConfiguration();
        }

        private void PushConfiguration()
        {
            // Builds a new data object on each call from the current path and the URL captured in
            // the constructor.
            PushData(new ZenvirixAgentInstallationConfigurationWizardData(AlternativeInstallationPath, _webserviceUrl1));
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected customer)
            {
                _customer = customer;
            }

            // The base call is kept so the base page still handles every kind of pushed data,
            // including customer data.
            base.OnOtherPagePushData(sender, wizardData);
        }
    }
}
