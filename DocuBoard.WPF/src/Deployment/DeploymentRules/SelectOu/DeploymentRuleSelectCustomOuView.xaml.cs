/*
 * Code-behind for the custom OU picker view, which only loads its XAML layout.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.SelectOu;

public partial class DeploymentRuleSelectCustomOuView
{
    public DeploymentRuleSelectCustomOuView()
    {
        InitializeComponent();
    }
}
