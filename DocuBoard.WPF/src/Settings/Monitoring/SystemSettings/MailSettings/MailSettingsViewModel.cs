/*
 * Holds an editable copy of the server's mail settings. Initialize pulls a MailSettingsDTO from
 * IMailSettingsService and copies each field into bindable properties, and GetDto writes those
 * properties back into the same cached DTO for saving. The allowed-sender list is edited through
 * an edit box, a selection, and add and remove commands. The test command first saves the current
 * values to the service and opens TestMailViewModel as a modal dialog. Afterwards it clears and
 * reloads everything from the service, so changes made inside the dialog show up here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Mail;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.Mail.Enums;
using DevExpress.Mvvm;
using DocuBoard.BL.Mail;
using DocuBoard.Common.Helper;
using DocuBoard.Logging;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MailSettings.TestMail;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MailSettings
{
    public class MailSettingsViewModel : BaseViewModel
    {
        private readonly IMailSettingsService _mailSettingsService;

        /// <summary>
        /// DTO last loaded by Initialize, or created by GetDto if none was loaded. GetDto mutates
        /// and returns this one instance instead of building a new one, so any field not mapped
        /// below keeps its loaded value.
        /// </summary>
        private Bradefen.Data.WebServices.Mail.MailSettingsDTO _mailSettings;
        private string _smtpHost;
        private string _smtpPassword;
        private int _smtpPort;
        private bool _smtpSslActive;
        private string _smtpUsername;
        private int _timeOut;
        private bool _useSmtpAuth;
        private BindableCollection<string> _allowedEmails;
        private string _selectedAllowedEmail;
        private string _editAllowedEmail;
        private readonly IWindowManager _windowManager;

        private BradefenWebserviceMailType _webserviceMailClient;
        private string _graphAppId;
        private string _graphAppTenant;
        private string _graphAppSecret;
        private string _graphFallbackSenderEmail;

        public MailSettingsViewModel(
            IMailSettingsService mailSettingsService,
            IAuthenticationHandler authenticationHandler,
            IWindowManager windowManager)
        {
            _windowManager = windowManager;
            _mailSettingsService = mailSettingsService;
            // The handler is configured with three required application kinds. What
            // SetRequiredLicenses returns is what the view binds to as AuthenticationHandler.
            AuthenticationHandler = authenticationHandler.SetRequiredLicenses(ApplicationKind.BrimevanMonitoring,
                ApplicationKind.BrimevanInventory,
                ApplicationKind.BrimevanBradefenUpdater);
            // Created before Initialize runs, so the add and remove commands and the AddRange in
            // Initialize always have a list to work on.
            AllowedEmails = new BindableCollection<string>();
            InitCommands();
        }

        public ICommand AddAllowedEmailCommand { get; private set; }
        public ICommand RemoveAllowedEmailCommand { get; private set; }
        public ICommand OpenMailTest { get; private set; }

        public string SmtpHost
        {
            get { return _smtpHost; }
            set { Set(ref _smtpHost, value); }
        }

        public int SmtpPort
        {
            get { return _smtpPort; }
            set { Set(ref _smtpPort, value); }
        }

        public int TimeOut
        {
            get { return _timeOut; }
            set { Set(ref _timeOut, value); }
        }

        public bool SmtpSslActive
        {
            get { return _smtpSslActive; }
            set { Set(ref _smtpSslActive, value); }
        }

        public bool UseSmtpAuth
        {
            get { return _useSmtpAuth; }
            set { Set(ref _useSmtpAuth, value); }
        }

        public string SmtpUsername
        {
            get { return _smtpUsername; }
            set { Set(ref _smtpUsername, value); }
        }

        public string SmtpPassword
        {
            get { return _smtpPassword; }
            set { Set(ref _smtpPassword, value); }
        }

        public BindableCollection<string> AllowedEmails
        {
            get { return _allowedEmails; }
            set { Set(ref _allowedEmails, value); }
        }

        public string EditAllowedEmail
        {
            get { return _editAllowedEmail; }
            set { Set(ref _editAllowedEmail, value); }
        }

        public string SelectedAllowedEmail
        {
            get { return _selectedAllowedEmail; }
            set
            {
                Set(ref _selectedAllowedEmail, value);
                // Copying the selection into the edit box makes a picked entry the removal
                // candidate. Because that entry is already listed, it also disables the add
                // command.
                EditAllowedEmail = SelectedAllowedEmail;
            }
        }

        public BradefenWebserviceMailType WebserviceMailClient
        {
            get { return _webserviceMailClient; }
            set { Set(ref _webserviceMailClient, value); }
        }

        public string GraphAppId
        {
            get { return _graphAppId; }
            set { Set(ref _graphAppId, value); }
        }

        public string GraphAppTenant
        {
            get { return _graphAppTenant; }
            set { Set(ref _graphAppTenant, value); }
        }

        public string GraphAppSecret
        {
            get { return _graphAppSecret; }
            set { Set(ref _graphAppSecret, value); }
        }

        public string GraphFallbackSenderEmail
        {
            get { return _graphFallbackSenderEmail; }
            set { Set(ref _graphFallbackSenderEmail, value); }
        }

        public IAuthenticationHandler AuthenticationHandler { get; }

        private void InitCommands()
        {
            AddAllowedEmailCommand = new DelegateCommand(AddAllowedEmail, CanAddAllowedEmail);
            RemoveAllowedEmailCommand = new DelegateCommand(RemoveAllowedEmail, CanRemoveAllowedEmail);
            OpenMailTest = new AsyncCommand(TestMail);
        }

        private void AddAllowedEmail()
        {
            // Inserted through AddSorted with the address string itself as key. Selecting it
            // afterwards puts the same text back into the edit box.
            AllowedEmails.AddSorted(EditAllowedEmail, x => x);
            SelectedAllowedEmail = EditAllowedEmail;
        }

        private bool CanAddAllowedEmail()
        {
            // Blank text is rejected and duplicates are found case-insensitively. With an entry
            // "Admin" listed, "admin" cannot be added.
            return !string.IsNullOrWhiteSpace(EditAllowedEmail)
                   && !AllowedEmails.Any(x => x.Equals(EditAllowedEmail, StringComparison.OrdinalIgnoreCase));
        }

        private void RemoveAllowedEmail()
        {
            var dlgResult = IoC.Get<IMessageManager>()
                .Show(
                    LocalizedStrings
                        .MailSettingsViewModel_RemoveAllowedEmail_Wollen_Sie_diese_E_Mail_Adresse_wirklich_entfernen_,
                    LocalizedStrings
                        .MailSettingsViewModel_RemoveAllowedEmail_E_Mail_Adresse_entfernen,
                    MessageBoxButton.YesNo);

            // Any answer other than Yes, including closing the box, leaves the list untouched.
            if (dlgResult != MessageBoxResult.Yes)
            {
                return;
            }

            // Removes the selected entry, not the edit text. If that entry is not in the
            // collection, Remove simply returns false.
            AllowedEmails.Remove(SelectedAllowedEmail);
        }

        private bool CanRemoveAllowedEmail()
        {
            // Enabled whenever the edit box holds non-blank text, whether or not that text is in
            // the list.
            return !string.IsNullOrWhiteSpace(EditAllowedEmail);
        }

        public async Task Initialize()
        {
            // The loading scope ends when the using block exits, including through the early
            // return below.
            using (this.Loading(LocalizedStrings.MailSettingsViewModel_Initialize_Lade_SMTP_Einstellungen))
            {
                var result = await _mailSettingsService.GetMailSettings();
                // On a failed request the properties keep whatever values they had, and
                // _mailSettings is not replaced.
                if (!result.IsSuccess)
                {
                    return;
                }

                // A successful result without data falls back to an empty DTO, so the assignments
                // below read its default values.
                _mailSettings = result.Data ?? new Bradefen.Data.WebServices.Mail.MailSettingsDTO();

                SmtpHost = _mailSettings.SmtpHost;
                SmtpPort = _mailSettings.SmtpPort;
                TimeOut = _mailSettings.TimeOut;
                UseSmtpAuth = _mailSettings.UseSmtpAuth;
                SmtpUsername = _mailSettings.SmtpUsername;
                SmtpPassword = _mailSettings.SmtpPassword;
                SmtpSslActive = _mailSettings.SmtpSslActive;
                WebserviceMailClient = _mailSettings.WebserviceMailClient;

                GraphAppId = _mailSettings.GraphAppId;
                GraphAppSecret = _mailSettings.GraphAppSecret;
                GraphAppTenant = _mailSettings.GraphAppTenant;
                GraphFallbackSenderEmail = _mailSettings.GraphFallbackSenderEmail;

                // AddRange appends rather than replaces, so a second Initialize would list each
                // address twice. TestMail clears the collection before reloading for this reason.
                AllowedEmails.AddRange(_mailSettings.AllowedEmails.EmptyIfNull());
            }
        }

        public Bradefen.Data.WebServices.Mail.MailSettingsDTO GetDto()
        {
            // If Initialize never succeeded there is no cached DTO, so a new one is created and
            // only the fields set below are filled in.
            if (_mailSettings is null)
            {
                _mailSettings = new Bradefen.Data.WebServices.Mail.MailSettingsDTO();
            }

            _mailSettings.SmtpHost = SmtpHost;
            _mailSettings.SmtpPort = SmtpPort;
            _mailSettings.TimeOut = TimeOut;
            _mailSettings.UseSmtpAuth = UseSmtpAuth;
            _mailSettings.SmtpUsername = SmtpUsername;
            _mailSettings.SmtpPassword = SmtpPassword;
            _mailSettings.SmtpSslActive = SmtpSslActive;
            // ToList takes a snapshot, so later edits of the bound collection do not change the
            // list held by the DTO.
            _mailSettings.AllowedEmails = AllowedEmails.ToList();
            _mailSettings.WebserviceMailClient = WebserviceMailClient;
            _mailSettings.GraphAppId = GraphAppId;
            _mailSettings.GraphAppSecret = GraphAppSecret;
            _mailSettings.GraphAppTenant = GraphAppTenant;
            _mailSettings.GraphFallbackSenderEmail = GraphFallbackSenderEmail;
            return _mailSettings;
        }

        private async Task TestMail()
        {
            // The current edits are sent to the service before the dialog opens. TestMailViewModel
            // builds its request from settings it fetches from the service, not from this view
            // model.
            var stored = await _mailSettingsService.UpdateMailSettings(GetDto());

            var testMailVM = IoC.Get<TestMailViewModel>();
            // Fixed-size modal dialog with resizing disabled. Execution continues here only after
            // it closes.
            var dialogResult = await _windowManager.ShowDialogAsync(
                testMailVM,
                null,
                WindowSettings.WithSize(
                        500,
                        150,
                        500,
                        100)
                    .NoResize());

            // The dialog may have added a sender and saved the settings, so the list is emptied
            // and everything is reloaded. If that reload fails, the list stays empty.
            AllowedEmails.Clear();
            await Initialize();
        }
    }
}
