/*
 * Code-behind for a user control that loads its XAML and cancels bring-into-view requests from
 * tree view items.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.RmmBackupRestore;

public partial class RmmBackupRestoreView : UserControl
{
    public RmmBackupRestoreView()
    {
        InitializeComponent();
    }

    private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
    {
        // Marking the request handled stops it from bubbling to an enclosing scroll container, so
        // the view does not jump to the item.
        e.Handled = true;
    }
}
