/*
 * Asks the user to confirm their password before a protected step. IsValid becomes true only when
 * the authentication service accepts the password, and the screen then closes; a rejected password
 * keeps it open with IsValid false, and Abort closes it with IsValid false.
 */
using Caliburn.Micro;
using DocuBoard.BL.Bradefen;
using Zenvirix.MVVM.Util.Interfaces;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    public class LicensePasswordViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private bool _isValid;
        private string _password;

        public string Password
        {
            get { return _password; }
            set { Set(ref _password, value); }
        }

        public bool IsValid
        {
            get { return _isValid; }
            set { Set(ref _isValid, value); }
        }

        public LicensePasswordViewModel(IMessageManager messageManager)
        {
            IsValid = false;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.Sicherheitsabfrage;
            // Sets the application-wide mouse cursor override to the arrow, replacing any override
            // in effect when the prompt is created.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Arrow;
        }

        public async void CheckPassword()
        {
            var authService = new AuthenticationService();
            var result = await authService.IsUserPasswordValid(Password);
            if (result.IsSuccess)
            {
                IsValid = true;
                await TryCloseAsync(true);
            }
            else
                IsValid = false;
        }

        public void Abort()
        {
            // IsValid is reset explicitly so a close through Abort never reports an accepted
            // password.
            IsValid = false;
            TryCloseAsync(true);
        }
    }
}
