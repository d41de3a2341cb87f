using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.DeploymentRuleTemplates
{
    /// <summary>
    /// Shows the selected deployment rule template; its view merges the rule's ribbon.
    /// </summary>
    public class DeploymentRuleManagementViewModel : Screen
    {
        private DeploymentRuleViewModel _selectedRule;

        public DeploymentRuleManagementViewModel()
        {
            DisplayName = LocalizedStrings.DeploymentRuleManagementViewModel_DeploymentRuleManagementViewModel_DeploymentRegelnVorlagen;
        }

        public DeploymentRuleViewModel SelectedRule
        {
            get => _selectedRule;
            set => Set(ref _selectedRule, value);
        }
    }
}
