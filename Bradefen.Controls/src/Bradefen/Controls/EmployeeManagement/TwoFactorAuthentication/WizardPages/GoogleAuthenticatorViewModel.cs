/*
 * Wizard page that shows whether the current user has an authenticator key and lets them create or
 * remove one. OnInitialize starts Load, which asks the connector whether a key exists for
 * SharedState.AppUser and sets AppUserTwoFactorAuthKeyExists. Creating a key generates a random
 * one locally, publishes its Base32 form and an initialization URL for the view, then stores the
 * raw key on the server; resetting stores an empty key. Both commands keep the exists flag,
 * Base32Secret and InitializationUrl in step with each other.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Controls.GoogleAuthenticator;
using Bradefen.Controls.PasswordManager;
using Bradefen.Controls.Wizard;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;

namespace Bradefen.Controls.EmployeeManagement.TwoFactorAuthentication.WizardPages
{
    public class GoogleAuthenticatorViewModel : WizardPageViewModel<TwoFactorAuthenticationWizardViewModel>
    {
        private readonly IEmployeeManagementConnector _employeeManagementConnector;
        /// <summary>
        /// Set from the server in Load and changed by both commands; true means a key is stored for
        /// the user.
        /// </summary>
        private bool _appUserTwoFactorAuthKeyExists;
        /// <summary>
        /// Base32Secret and InitializationUrl are filled only by CreateTwoFactorAuthKey, so after
        /// Load they stay null even when a key already exists.
        /// </summary>
        private string _base32Secret;
        private string _initializationUrl;

        public ICommand ResetTwoFactorAuthKeyCommand { get; }
        public ICommand CreateTwoFactorAuthKeyCommand { get; }

        public bool AppUserTwoFactorAuthKeyExists
        {
            get => _appUserTwoFactorAuthKeyExists;
            set => SetProperty(ref _appUserTwoFactorAuthKeyExists, value);
        }
        public string Base32Secret
        {
            get => _base32Secret;
            set => SetProperty(ref _base32Secret, value);
        }
        public string InitializationUrl
        {
            get => _initializationUrl;
            set => SetProperty(ref _initializationUrl, value);
        }

        public GoogleAuthenticatorViewModel(IEmployeeManagementConnector employeeManagementConnector)
        {
            _employeeManagementConnector = employeeManagementConnector;
            Name = "Google Authenticator";
            // The icon is loaded from this assembly's resources through a WPF pack URI.
            Image = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/64x64/Google.png"));

            CreateTwoFactorAuthKeyCommand = new AsyncCommand(CreateTwoFactorAuthKey);
            ResetTwoFactorAuthKeyCommand = new AsyncCommand(ResetTwoFactorAuthKey);
        }

        private async Task Load()
        {
            // On failure the flag keeps its previous value.
            Result<bool> twoFactorAuthenticationExistsResult = await _employeeManagementConnector.AppUserTwoFactorAuthKeyExistsAsync(SharedState.AppUser.I3D);
            if (twoFactorAuthenticationExistsResult.Status != ResultStatus.Success)
            {
                DXMessageBox.Show(twoFactorAuthenticationExistsResult.Message, "Fehler beim Laden");
                return;
            }
            AppUserTwoFactorAuthKeyExists = twoFactorAuthenticationExistsResult.Data;
        }
        private async Task CreateTwoFactorAuthKey()
        {
            // The flag is raised before any request, so the view switches to the key state at
            // once.
            AppUserTwoFactorAuthKeyExists = true;
            // A ten-character key is generated on the client; the same string feeds the Base32
            // text, the initialization URL and the server call, so all three match.
            string twoFactorAuthKey = PasswordGenerator.Generate(true, true, true, true, 10);
            // The key's UTF-8 bytes are Base32-encoded for display.
            string base32Secret = Base32.Encode(Encoding.UTF8.GetBytes(twoFactorAuthKey));
            string initializationUrl = TwoFactorAuthenticator.GenerateInitializationUrl(SharedState.AppUser.Name, twoFactorAuthKey);
            Base32Secret = base32Secret;
            InitializationUrl = initializationUrl;

            // The raw key is sent, not the Base32 form; if this save fails, the error is shown and
            // the view goes back to the state without a key.
            Result result = await _employeeManagementConnector.UpdateAppUserTwoFactorAuthKeyAsync(SharedState.AppUser.I3D, twoFactorAuthKey);
            if (result.Status != ResultStatus.Success)
            {
                DXMessageBox.Show(result.Message, "Fehler beim Speichern");
                AppUserTwoFactorAuthKeyExists = false;
                Base32Secret = null;
                InitializationUrl = null;
            }
        }
        private async Task ResetTwoFactorAuthKey()
        {
            // An empty key is what marks the second factor as removed; the local state is cleared
            // only after the request has succeeded.
            Result result = await _employeeManagementConnector.UpdateAppUserTwoFactorAuthKeyAsync(SharedState.AppUser.I3D, string.Empty);
            if (result.Status != ResultStatus.Success)
            {
                DXMessageBox.Show(result.Message, "Fehler beim Speichern");
                return;
            }
            AppUserTwoFactorAuthKeyExists = false;
            Base32Secret = null;
            InitializationUrl = null;
        }

        /// <summary>
        /// Load is started without awaiting, so OnInitialize returns before the flag is known.
        /// </summary>
        public override void OnInitialize()
        {
            Load();
        }
    }
}
