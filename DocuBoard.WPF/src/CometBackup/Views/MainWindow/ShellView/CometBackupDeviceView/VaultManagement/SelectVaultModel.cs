/*
 * Display row for the vault picker: Guid carries the destination key and Name its description.
 */
namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    public class SelectVaultModel
    {
        #region Methods

        #region Public Methods
        
        public string Name { get; set; }

        public string Guid { get; set; }
        #endregion

        #endregion
    }
}
