using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    /// <summary>
    /// Interaktionslogik für StorageVaultRetentionManagementView.xaml
    /// </summary>
    public partial class StorageVaultRetentionManagementView : UserControl
    {
        #region Constructors

        /// <summary>
        /// Code-behind only loads the XAML.
        /// </summary>
        public StorageVaultRetentionManagementView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
