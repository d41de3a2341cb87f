/*
 * Wizard page holding a single yes/no choice on whether Active Directory is inventoried. Each real
 * change of the flag pushes an ActiveDirectoryInventoryWizardData carrying the new value to the
 * other wizard pages.
 */
using System.Windows.Media.Imaging;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.ActiveDirectory;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.ActiveDirectory
{
    public class ActiveDirectoryInventoryViewModel : VariableWizardPage
    {
        public ActiveDirectoryInventoryViewModel() : base(new BitmapImage(ResourceLinks.Active_Directory))
        {
 }

        private bool _inventoryActiveDirectory = false;
        public bool InventoryActiveDirectory
        {
            get => _inventoryActiveDirectory;
            set
            {
                // Assigning the current value again returns early, so nothing is pushed and no
                // change notification is raised.
                if (value == _inventoryActiveDirectory)
                {
                    return;
                }

                _inventoryActiveDirectory = value;
                PushData(new ActiveDirectoryInventoryWizardData(InventoryActiveDirectory));
                NotifyOfPropertyChange(() => InventoryActiveDirectory);
            }
        }

        public override void OnPageAttachedToWizard()
        {
            // The field starts false, so attaching the page turns the flag on and pushes true
            // right away.
            InventoryActiveDirectory = true;
        }

        /// <summary>
        /// Data pushed by other pages is ignored here.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            
        }
    }
}
