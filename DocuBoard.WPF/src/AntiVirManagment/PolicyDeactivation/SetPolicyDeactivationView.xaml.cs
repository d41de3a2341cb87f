/*
 * Code-behind whose only job is building the control's XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AntiVirManagment.PolicyDeactivation;

public partial class SetPolicyDeactivationView : UserControl
{
    public SetPolicyDeactivationView()
    {
        InitializeComponent();
    }
}
