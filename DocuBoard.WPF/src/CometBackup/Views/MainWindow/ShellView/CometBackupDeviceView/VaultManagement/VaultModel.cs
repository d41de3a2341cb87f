#region Using

using Caliburn.Micro;

#endregion

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    /// <summary>
    /// Editable row for one storage vault that records whether any stored field was edited. Name,
    /// SharePath, Username and Password set Changed when their value differs. Changed only takes a
    /// new value while TrackChanges is on, so loaders can fill a row silently and switch tracking
    /// on afterwards. Name, Password and the two password flags raise change notifications, while
    /// SharePath, Username, Changed and TrackChanges do not.
    /// </summary>
    public class VaultModel : PropertyChangedBase
    {
        #region Methods

        #region Private Methods

        private string _password;
        #endregion

        #region Public Methods

        public string Guid { get; set; }
        public bool TrackChanges { get; set; }

        public string Name
        {
            get => _name;
            set
            {
                // An equal value returns early, so setting the same text again does not mark the
                // row.
                if (value == _name) return;
                Set(ref _name, value);
                Changed = true;
            }
        }
        private string _name;

        public string SharePath
        {
            get => _sharePath;
            set
            {
                if (value == _sharePath) return;
                // Stored without notification; a view bound to SharePath is not told of code-side
                // changes.
                _sharePath = value;
                Changed = true;
            }
        }
        private string _sharePath;

        public string Username
        {
            get => _username;
            set
            {
                // Same rule as SharePath: equal values are ignored and new values are stored
                // silently.
                if (value == _username) return;
                _username = value;
                Changed = true;
            }
        }
        private string _username;

        public bool Changed
        {
            get => _changed;
            set
            {
                // While TrackChanges is off, every write is dropped, including a write of false,
                // so a row cannot be reset to unchanged then.
                if (!TrackChanges) return;
                _changed = value;
            }
        }
        private bool _changed;

        public bool CanEditPassword
        {
            get => _canEditPassword;
            set => Set(ref _canEditPassword, value);
        }
        private bool _canEditPassword;

        /// <summary>
        /// True when a password is stored; the view model flips this and CanEditPassword together.
        /// </summary>
        public bool CanClearPassword
        {
            get => _canClearPassword;
            set => Set(ref _canClearPassword, value);
        }
        private bool _canClearPassword;

        public string Password
        {
            get => _password;
            set
            {
                // String Equals compares ordinally. With a null current password the check never
                // returns early, even for a null value, so Changed is still set.
                if (_password?.Equals(value) ?? false) return;
                Set(ref _password, value);
                Changed = true;
            }
        }
        #endregion

        #endregion
    }
}
