/*
 * Pairs a string key with a BackupRuleConfig so keyed rules can sit in a bindable collection.
 */
using CometBackupApi.Models.Comet.UserProfile;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    public class BackupRuleConfigModel
    {
        #region Methods

        #region Properties

        public string Key { get; set; }
        public BackupRuleConfig Value { get; set; }

        #endregion

        #endregion
    }
}
