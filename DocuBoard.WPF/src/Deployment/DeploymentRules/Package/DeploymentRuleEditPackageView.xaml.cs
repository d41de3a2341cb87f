/*
 * Code-behind for the package edit dialog view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Package;

public partial class DeploymentRuleEditPackageView
{
    public DeploymentRuleEditPackageView()
    {
        InitializeComponent();
    }
}
