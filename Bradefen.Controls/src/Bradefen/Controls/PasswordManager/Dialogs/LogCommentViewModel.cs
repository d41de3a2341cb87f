using System;
using System.Windows.Input;
using DevExpress.Mvvm;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    /// <summary>
    /// The comment written to the password manager's log with an action (such as breaking a seal).
    /// </summary>
    public class LogCommentViewModel : BindableBase
    {
        private string _comment;

        public LogCommentViewModel()
        {
            AcceptCommand = new DelegateCommand(() => AcceptDialog?.Invoke(this, EventArgs.Empty));
            CancelCommand = new DelegateCommand(() => CancelDialog?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler CancelDialog;
        public event EventHandler AcceptDialog;

        public ICommand AcceptCommand { get; }
        public ICommand CancelCommand { get; }

        public string Comment { get => _comment; set => SetProperty(ref _comment, value, () => Comment, () => RaisePropertyChanged(nameof(CanConfirm))); }

        /// <summary>
        /// A comment is required before the dialog may be confirmed.
        /// </summary>
        public bool CanConfirm => !string.IsNullOrWhiteSpace(Comment);
    }
}
