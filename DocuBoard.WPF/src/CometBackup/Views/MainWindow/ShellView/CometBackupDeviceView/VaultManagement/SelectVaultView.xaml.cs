/*
 * Code-behind for the vault picker user control; construction only loads its XAML, and no other
 * logic lives here.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    /// <summary>
    /// Interaktionslogik für SelectVaultView.xaml
    /// </summary>
    public partial class SelectVaultView : UserControl
    {
        #region Constructors

        public SelectVaultView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
