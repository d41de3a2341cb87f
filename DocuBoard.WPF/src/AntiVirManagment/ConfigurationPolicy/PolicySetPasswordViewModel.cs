/*
 * Dialog screen that edits the password stored on an antivirus policy. Initialize must run before
 * Ok, because it sets Policy and seeds both entry fields that the view binds to. Ok accepts only
 * when the two entries match, then writes the password onto the policy and closes. Cancel closes
 * without writing anything.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using System.Windows;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy
{
    public class PolicySetPasswordViewModel : Screen
    {
        private string _password;
        private string _password1;
        private AssetManagementAntivirusPolicy _policy;

        public PolicySetPasswordViewModel()
        {
            DisplayName = Resources.LocalizedStrings.PolicySetPasswordViewModel_PolicySetPasswordViewModel_Passwort_setzen;
            InitCommands();
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand OkCommand { get; private set; }
        public string Password { get => _password; set => Set(ref _password, value, nameof(Password)); }
        public string Password1 { get => _password1; set => Set(ref _password1, value, nameof(Password1)); }
        public AssetManagementAntivirusPolicy Policy { get => _policy; set => Set(ref _policy, value, nameof(Policy)); }

        public void Initialize(AssetManagementAntivirusPolicy policy)
        {
            Policy = policy;
            // Both fields get the same value, with null turned into empty, so confirming an
            // unchanged dialog passes the match check in Ok.
            Password = policy.Password ?? string.Empty;
            Password1 = policy.Password ?? string.Empty;
        }

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            OkCommand = new DelegateCommand(Ok);
        }

        private void Cancel()
        {
            TryCloseAsync();
        }

        private void Ok()
        {
            // Ordinal comparison of the two entries; a mismatch shows an error box and returns,
            // leaving the dialog open and the policy unchanged.
            if (Password != Password1)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(Resources.LocalizedStrings.PolicySetPasswordViewModel_Ok_Die_Passwörter_stimmen_nicht_überein_,
                        Resources.LocalizedStrings.PolicySetPasswordViewModel_Ok_Fehler_bei_Passwortvergabe,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Written straight onto the object passed to Initialize, so the caller sees the new
            // value after the dialog closes.
            Policy.Password = Password;
            TryCloseAsync();
        }
    }
}
