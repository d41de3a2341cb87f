/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in its XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews.HyperV;

/// <summary>
/// Interaction logic for HyperVProtectedItemView.xaml
/// </summary>
public partial class HyperVProtectedItemView : UserControl
{
    public HyperVProtectedItemView()
    {
        InitializeComponent();
    }
}
