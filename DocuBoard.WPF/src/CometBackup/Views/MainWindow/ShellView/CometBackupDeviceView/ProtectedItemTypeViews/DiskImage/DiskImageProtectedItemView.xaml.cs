/*
 * Code-behind for the disk image protected item view; it only loads the XAML layout and adds no
 * logic of its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews.DiskImage
{
    /// <summary>
    /// Interaction logic for DiskImageProtectedItemView.xaml
    /// </summary>
    public partial class DiskImageProtectedItemView : UserControl
    {
        public DiskImageProtectedItemView()
        {
            InitializeComponent();
        }
    }
}
