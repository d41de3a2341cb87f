/*
 * Code-behind for the add-rule view: loads its XAML, then gives keyboard focus to the NameEdit
 * field.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.AddRule
{
	/// <summary>
	/// Interaction logic for AddDeploymentRuleView.xaml
	/// </summary>
	public partial class AddDeploymentRuleView : UserControl
  {
    public AddDeploymentRuleView()
    {
      InitializeComponent();
      NameEdit.Focus();
    }
  }
}
