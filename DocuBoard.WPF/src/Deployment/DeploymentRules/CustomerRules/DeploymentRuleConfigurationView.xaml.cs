using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.CustomerRules
{
    public partial class DeploymentRuleConfigurationView : UserControl
    {
        public DeploymentRuleConfigurationView()
        {
            InitializeComponent();
        }
    }
}
