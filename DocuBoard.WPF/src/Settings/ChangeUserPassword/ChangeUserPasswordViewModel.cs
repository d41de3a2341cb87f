/*
 * Settings page for changing the signed-in user's password. Initialize reads the stored
 * authentication record to prefill the username and the stored password; the user then types the
 * old password again and the new one twice. AcceptChanges checks these entries and asks the login
 * information service to update the password. Only when that succeeds does it write the new
 * password into the stored authentication record and, if the active instance keeps a saved
 * password, into the instance collection too. The service result becomes the page's result.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Settings.ChangeUserPassword
{
    public class ChangeUserPasswordViewModel : SettingsPage
    {
        private readonly ILocalInformationStorageService _authenticationDatabaseService;
        private readonly IMessageManager _messageManager;
        private readonly IUserLoginInformationService _loginInformationService;
        private string _oldPassword;
        private string _newPassword;
        private string _newPasswordConfirm;
        private string _oldUsername;
        private string _oldPasswordConfirm;

        public ChangeUserPasswordViewModel(ILocalInformationStorageService authenticationDatabaseService, IMessageManager messageManager, IUserLoginInformationService loginInformationService) 
            : base(true)
        {
            DisplayName = LocalizedStrings.ChangeUserPasswordViewModel_ChangeUserPasswordViewModel_PasswortÄndern;
            Image = new BitmapImage(ResourceLinks.Authentifizierung);
            _authenticationDatabaseService = authenticationDatabaseService;
            _messageManager = messageManager;
            _loginInformationService = loginInformationService;

            // Always enabled, unlike pages gated by a right check.
            IsEnabled = true;
        }

        /// <summary>
        /// If nothing is stored, OldUsername and OldPassword stay null, which later makes
        /// AcceptChanges return success without changing anything.
        /// </summary>
        public override Task Initialize()
        {
            var authenticationInformations = _authenticationDatabaseService.LoadLocalInformation<BradefenAuthenticationDTO>();
            if (authenticationInformations != null)
            {
                OldUsername = authenticationInformations.Username;
                OldPassword = authenticationInformations.Password;
            }

            return base.Initialize();
        }

        public override async Task<Result> AcceptChanges()
        {
            // With no stored login or no new password, the page reports success and leaves
            // everything as it is; for example, leaving the new password empty skips every check
            // below.
            if (string.IsNullOrWhiteSpace(OldUsername) || string.IsNullOrWhiteSpace(OldPassword) || string.IsNullOrWhiteSpace(NewPassword))
            {
                return Result.AsSuccess();
            }

            // OldPassword holds the stored value as typed (the connection settings and the lock
            // screen keep it so), so it is compared with what the user typed as it is.
            if (OldPassword != OldPasswordConfirm)
            {
                return Result.AsError(LocalizedStrings.ChangeUserPasswordViewModel_AcceptChanges_DasAltePasswortIstFalsch);
            }

            // Both checks use exact, case-sensitive string equality, so "Secret1" and "secret1" do
            // not match.
            if (NewPassword != NewPasswordConfirm)
            {
                return Result.AsError(LocalizedStrings.ChangeUserPasswordViewModel_AcceptChanges_DasNeuePasswortStimmtNichtÜberein);
            }

            // Local copies are updated only after the remote update succeeds; on failure its error
            // result is returned and stored data stays unchanged.
            var loginResult = await _loginInformationService.UpdatePassword(NewPassword); 
            if (loginResult.IsSuccess)
            {
                // The stored login (the start signs in with it) and the active instance, where it
                // keeps the password, take the new one.
                var authentication = _authenticationDatabaseService.LoadLocalInformation<BradefenAuthenticationDTO>();
                // The record is read afresh from storage rather than reusing the values captured
                // in Initialize.
                authentication.Password = NewPassword;
                _authenticationDatabaseService.SaveLocalInformation(authentication);
                var instances = _authenticationDatabaseService.LoadLocalInformation<WebServiceInstancesCollectionDTO>();
                // Skips the write when there is no active instance or it does not save the
                // password; GetActiveInstance is called again for the assignment.
                if (instances.GetActiveInstance()?.SaveUserPassword == true)
                {
                    instances.GetActiveInstance().Password = NewPassword;
                    _authenticationDatabaseService.SaveLocalInformation(instances);
                }
            }

            return loginResult;
        }

        /// <summary>
        /// Localized keywords for the page: password and user.
        /// </summary>
        protected override string[] GetTags()
        {
            return new[]
            {
                LocalizedStrings.MonHyperVCheckEditView_Passwort,
                LocalizedStrings.ChangeUserPasswordViewModel_GetTags_Benutzer,
            };
        }

        #region Properties

        /// <summary>
        /// Each property raises change notification for its bound editor; OldUsername and
        /// OldPassword are prefilled by Initialize, the others come from user input.
        /// </summary>
        public string OldUsername
        {
            get => _oldUsername;
            set
            {
                _oldUsername = value;
                NotifyOfPropertyChange();
            }
        }

        public string OldPasswordConfirm
        {
            get => _oldPasswordConfirm;
            set
            {
                _oldPasswordConfirm = value;
                NotifyOfPropertyChange();
            }
        }

        public string OldPassword
        {
            get => _oldPassword;
            set
            {
                _oldPassword = value;
                NotifyOfPropertyChange();
            }
        }

        public string NewPassword
        {
            get => _newPassword;
            set
            {
                _newPassword = value;
                NotifyOfPropertyChange();
            }
        }

        public string NewPasswordConfirm
        {
            get => _newPasswordConfirm;
            set
            {
                _newPasswordConfirm = value;
                NotifyOfPropertyChange();
            }
        }

        #endregion
    }
}
