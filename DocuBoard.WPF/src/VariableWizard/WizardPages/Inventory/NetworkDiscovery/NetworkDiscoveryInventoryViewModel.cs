/*
 * Wizard page for a network scan that holds a user-entered IpRange and pushes it to other pages as
 * NetworkDiscoveryWizardData when the wizard moves on. Data pushed by other pages is ignored
 * because the override is empty.
 */
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Inventory;
using DocuBoard.WPF.Resources;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.NetworkDiscovery
{
    public class NetworkDiscoveryInventoryViewModel
        : VariableWizardPage
    {
        public NetworkDiscoveryInventoryViewModel()
            : base(new BitmapImage(WPF.Resources.ResourceLinks.Networkservices), LocalizedStrings.ShellViewModel_CreateRibbon_Netzwerk_Scan)
        {
        }

        protected override void OnOtherPagePushData(object sender, DocuBoard.BL.VariableWizard.WizardData.IHaveVariableWizardData wizardData)
        {
        }


        public override void BeforeNextPage(VariableWizardPage nextPage)
        {
            // Pushing comes before the base BeforeNextPage call, so the current IpRange is
            // published before the base page-change logic runs.
            PushInventoryData();
            base.BeforeNextPage(nextPage);
        }


        private void PushInventoryData()
        {
            PushData(new NetworkDiscoveryWizardData(IpRange));
        }

        public string IpRange { get; set; }
    }
}
