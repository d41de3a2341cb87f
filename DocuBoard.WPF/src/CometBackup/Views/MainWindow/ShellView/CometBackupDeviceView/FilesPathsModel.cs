/*
 * Action/value pair. Other models scan lists of these, match a substring of Action, then test
 * Value to derive option flags.
 */
namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    public class FilesPathsModel
    {
        #region Constructors

        public FilesPathsModel(string action, string value)
        {
            Action = action;
            Value = value;
        }

        #endregion

        #region Methods

        #region Properties

        public string Action { get; set; }
        public string Value { get; set; }

        #endregion

        #endregion
    }
}
