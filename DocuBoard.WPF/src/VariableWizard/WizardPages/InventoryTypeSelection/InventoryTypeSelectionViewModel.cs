/*
 * Wizard page for choosing between agentless and agent-based inventory. Only the agentless flag is
 * pushed to other pages, and it also drives IsEnabled.
 */
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.WPF.Resources;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.InventoryTypeSelection
{
    public class InventoryTypeSelectionViewModel : VariableWizardPage
    {
        private bool _isAgentLess;
        private bool _isAgentBased;
        public InventoryTypeSelectionViewModel() : base(
            new BitmapImage(ResourceLinks.Netzwerk_Gesamt), LocalizedStrings.InventoryTypeSelectionViewModel_InventoryTypeSelectionViewModel_Inventarisierungsart)
        {
            IsEnabled = true;
            // The field starts false, so this assignment passes the change check and pushes true
            // during construction.
            IsAgentLess = true;
        }

        public bool IsAgentLess
        {
            get => _isAgentLess;
            set
            {
                // Set returns true only on a real change, so repeating the same value neither
                // pushes data nor touches IsEnabled.
                if (Set(ref _isAgentLess, value))
                {
                    IsEnabled = value;
                    PushData(new InventoryWizardPageInventoryTypeSelected(IsAgentLess));
                }
            }
        }
        public bool IsAgentBased
        {
            get => _isAgentBased;
            // Stored and notified only; it pushes nothing and does not affect IsEnabled.
            set => Set(ref _isAgentBased, value);
        }

        /// <summary>
        /// Data pushed by other pages is ignored here.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
        }
    }
}
