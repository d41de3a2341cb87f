/*
 * Code-behind for the storage vault management user control; construction only loads its XAML, and
 * no other logic lives here.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    /// <summary>
    /// Interaktionslogik für StorageVaultManagementView.xaml
    /// </summary>
    public partial class StorageVaultManagementView : UserControl
    {
        #region Constructors

        public StorageVaultManagementView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
