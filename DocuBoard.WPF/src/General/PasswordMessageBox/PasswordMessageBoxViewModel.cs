/*
 * Backs a password prompt dialog whose view binds Password and whose confirm and cancel commands
 * record the user's choice before closing the screen with that outcome. When the constructor is
 * given a valid password, confirming checks the input against it and keeps the dialog open on a
 * mismatch, exposing the result through PasswordIsValid. Without one, confirming closes the dialog
 * as confirmed whatever was typed.
 */
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.General.PasswordMessageBox
{
    public class PasswordMessageBoxViewModel : Screen
    {
        #region --Fields--

        private readonly string _validPassword;
        private string _descriptionText;
        private string _password;
        /// <summary>
        /// Null until the first check against a valid password, then true or false.
        /// </summary>
        private bool? _passwordIsValid;

        #endregion

        #region --Constructor--

        public PasswordMessageBoxViewModel(string validPassword = null)
        {
            _validPassword = validPassword;
            DisplayName = LocalizedStrings.PasswordMessageBoxViewModel_PasswordMessageBoxViewModel_BittePasswortEingeben;
            DescriptionText = LocalizedStrings.PasswordMessageBoxViewModel_PasswordMessageBoxViewModel_BitteGebenSieIhrPasswortEin;
            InitializeCommands();
        }

        #endregion

        public bool? PasswordIsValid
        {
            get => _passwordIsValid;
            private set
            {
                _passwordIsValid = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Set to true on every confirm attempt, including one whose password is rejected while the
        /// dialog stays open.
        /// </summary>
        public bool WasConfirmed { get; private set; } = false;

        #region --Properties--

        public string DescriptionText
        {
            get => _descriptionText;
            set
            {
                _descriptionText = value;
                NotifyOfPropertyChange();
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                NotifyOfPropertyChange();
            }
        }

        #endregion

        #region --Commands--

        public ICommand ConfirmCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        #endregion

        #region --Initialization Methods--

        private void InitializeCommands()
        {
            ConfirmCommand = new DelegateCommand(Confirm);
            CancelCommand = new DelegateCommand(Cancel);
        }

        #endregion

        #region --Command Methods--

        private void Cancel()
        {
            WasConfirmed = false;
            Close();
        }

        private void Confirm()
        {
            WasConfirmed = true;
            // With no expected password the entered text is not checked, and confirm closes at
            // once.
            if (_validPassword != null)
            {
                PasswordIsValid = (Password == _validPassword);
                if (PasswordIsValid == false)
                {
                    // keep the messagebox open while the entered password is wrong
                    return;
                }
            }
            Close();
        }

        private void Close()
        {
            try
            {
                // Passes the confirm or cancel outcome as the dialog result; if that call throws,
                // closing is tried again without a result.
                TryCloseAsync(WasConfirmed);
            }
            catch
            {
                TryCloseAsync();
            }
        }

        #endregion
    }
}
