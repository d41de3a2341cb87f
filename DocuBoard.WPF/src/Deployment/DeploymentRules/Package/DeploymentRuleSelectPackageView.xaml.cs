/*
 * Code-behind for the package selection view, which only loads its XAML markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Package
{
    public partial class DeploymentRuleSelectPackageView : UserControl
    {
        public DeploymentRuleSelectPackageView()
        {
            InitializeComponent();
        }
    }
}
