/*
 * Code-behind for the delete-device confirmation view; its constructor only loads the view's
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers.Views;

/// <summary>
/// Interaction logic for DeleteDeviceConfirmationView.xaml
/// </summary>
public partial class DeleteDeviceConfirmationView : UserControl
{
    public DeleteDeviceConfirmationView()
    {
        InitializeComponent();
    }
}
