/*
 * Backs the SupRemo settings page by reading the stored settings record from the SupRemo service
 * into bindable properties and writing them back when the page is accepted. The constructor fixes
 * the license and right requirements on the authentication handler and sets IsEnabled from a
 * separate right check. Initialize loads the settings first, then decides AllowEditing from the
 * handler, and only then runs the base initialization. Saving re-reads the stored record and
 * overwrites just the five page fields, so any fields this page does not show are sent back with
 * the values just read.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.WebServices.Core;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.Common.Helper;
using DocuBoard.Common.LocalizationHelper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using System.Security.Authentication;
using Bradefen.Interfaces.SupRemo;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Extensions;

namespace DocuBoard.WPF.Views.Settings.SupRemoSettings
{
    public sealed class SupRemoSettingsViewModel : SettingsPage
    {
        /// <summary>
        /// Used only to show the load error to the user; save errors are returned to the caller
        /// instead.
        /// </summary>
        private readonly IMessageManager _messageManager;

        private readonly ISupRemoService _supRemoService;

        private readonly IUserRightsService _userRightsService;
        /// <summary>
        /// Holds the handler returned by the chained setters in the constructor, so the later
        /// HasRight() and HasLicense calls in Initialize run against that configured handler.
        /// </summary>
        private readonly IAuthenticationHandler _authenticationHandler;

        /// <summary>
        /// Set in Initialize from the handler's right and license result, separately from
        /// IsEnabled, which the constructor sets.
        /// </summary>
        private bool _allowEditing;
        private bool _allowOwnPasswords;

        private string _supRemoDownloadLink;

        private bool _requestPermissionWorkstation;
        private bool _requestPermissionTerminalServer;

        private string _supRemoConnectorDownloadLink;

        public SupRemoSettingsViewModel(IMessageManager messageManager,
                                        ISupRemoService supRemoService,
                                        IUserRightsService userRightsService,
                                        IAuthenticationHandler authenticationHandler)
                                        : base(true)
        {
            _messageManager = messageManager;
            _supRemoService = supRemoService;
            _userRightsService = userRightsService;

            DisplayName = LocalizedStrings.Common_RmmMaintenanceConfiguration;
            Image = new BitmapImage(ResourceLinks.SupRemoLogoLargeImage);
            _authenticationHandler = authenticationHandler
                .SetRequiredLicenses(ApplicationKind.BrimevanSupRemo)
                .SetRequiredRights(20800058);
            // Blocks the constructor until the check finishes; IsEnabled depends only on this
            // right, not on the license or the right given to SetRequiredRights.
            var settingsRight = _authenticationHandler.HasRight(20800083).WaitAndUnwrapException();
            IsEnabled = settingsRight.IsSuccess;
        }

        public bool AllowOwnPasswords
        {
            get { return _allowOwnPasswords; }
            set { Set(ref _allowOwnPasswords, value); }
        }

        public string SupRemoDownloadLink
        {
            get { return _supRemoDownloadLink; }
            set { Set(ref _supRemoDownloadLink, value); }
        }

        public string SupRemoConnectorDownloadLink
        {
            get { return _supRemoConnectorDownloadLink; }
            set { Set(ref _supRemoConnectorDownloadLink, value); }
        }

        public bool RequestPermissionWorkstation
        {
            get { return _requestPermissionWorkstation; }
            set { Set(ref _requestPermissionWorkstation, value); }
        }
        public bool RequestPermissionTerminalServer
        {
            get { return _requestPermissionTerminalServer; }
            set { Set(ref _requestPermissionTerminalServer, value); }
        }

        private async Task LoadSupRemoSettings()
        {
            var settings = await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter());
            // There are three outcomes: a successful read with data fills the properties, an error
            // is logged and shown, and a successful read without data falls through to the last
            // branch.
            if (!settings.IsError && settings.Data != null)
            {
                SupRemoDownloadLink = settings.Data.SupRemoDownloadLink;
                SupRemoConnectorDownloadLink = settings.Data.SupRemoConnectorDownloadLink;
                AllowOwnPasswords = settings.Data.AllowSetOwnPassword;
                RequestPermissionWorkstation = settings.Data.RequestPermissionWorkstation;
                RequestPermissionTerminalServer = settings.Data.RequestPermissionTerminalServer;
            }
            else if (settings.IsError)
            {
                // The same text, a localized prefix followed by the service's message, goes to the
                // log and to the error box.
                DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.SupRemoSettingsViewModel_LoadSupRemoSettings_Fehler_beim_Laden_der_SupRemo_Konfiguration + settings.Message);
                _messageManager.ShowError(LocalizedStrings.SupRemoSettingsViewModel_LoadSupRemoSettings_Fehler_beim_Laden_der_SupRemo_Konfiguration +
                                          settings.Message, LocalizedStrings.LblError, MessageBoxButton.OK,
                                          MessageBoxImage.Hand);
            }
            else
            {
                // A successful read with no record saves a fresh default DTO. The page properties
                // keep their current values because nothing is copied from it.
                var newSettings = new SupRemoSettingsDTO();
                await _supRemoService.SaveOrUpdateSupRemoSettings(newSettings);
            }
        }

        private async Task<Result> SaveSupRemoSettings()
        {
            // The record is fetched again instead of being built from scratch, so the write
            // carries every stored field and not only the ones this page edits.
            var newSupRemoSettings = await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter());
            if (newSupRemoSettings.IsError)
            {
                // The failed read result is passed back unchanged, so AcceptChanges reports the
                // read error and nothing is written.
                return newSupRemoSettings;
            }

            newSupRemoSettings.Data.SupRemoDownloadLink = SupRemoDownloadLink;
            newSupRemoSettings.Data.SupRemoConnectorDownloadLink = SupRemoConnectorDownloadLink;
            newSupRemoSettings.Data.AllowSetOwnPassword = AllowOwnPasswords;
            newSupRemoSettings.Data.RequestPermissionWorkstation = RequestPermissionWorkstation;
            newSupRemoSettings.Data.RequestPermissionTerminalServer = RequestPermissionTerminalServer;

            // Runs only after a successful read; the data passed is the stored record with this
            // page's fields applied.
            var result = await _supRemoService.SaveOrUpdateSupRemoSettings(newSupRemoSettings.Data);

            return result;
        }

        public override async Task Initialize()
        {
            await LoadSupRemoSettings();
            // Runs after loading, so the properties already hold the stored values before editing
            // is switched on.
            var authResult = await _authenticationHandler.HasRight();
            // Editing needs both checks. For example, a successful right check with no license
            // leaves AllowEditing false.
            AllowEditing = authResult && _authenticationHandler.HasLicense;
            // The base initialization runs last, after the settings and AllowEditing are in place.
            await base.Initialize();
        }

        public bool AllowEditing
        {
            get { return _allowEditing; }
            set { Set(ref _allowEditing, value); }
        }

        public override async Task<Result> AcceptChanges()
        {
            // The caller gets either the read error or the result of the save call, with no
            // further handling here.
            var result = await SaveSupRemoSettings();

            return result;
        }

        protected override string[] GetTags()
        {
            // The tags are localized label strings, so they follow the current UI language.
            return new[]
            {
                LocalizedStrings.LblName,
                LocalizedStrings.SupRemoSettingsView_GetTags_Vorschläge_für_Standardpasswörter_zulassen,
                LocalizedStrings.LblTechTasks_Zugriffsberechtigungen_Forderung_nach_Genehmigung_bei_Support_über_SupRemo_Arbeitsstation,
                LocalizedStrings.LblTechTasks_Zugriffsberechtigungen_Support_per_SupRemo_auf_Windows_Terminalserver_erfordert_Genehmigung_durch_Benutzer,
                LocalizedStrings.LblArt,
                LocalizedStrings.Common_RmmMaintenanceConfiguration,
                LocalizedStrings.LblDescription,
                LocalizedStrings.LblTechTasks_Zugriffsberechtigungen_Support_per_SupRemo_auf_Remote_Arbeitsstationen_erfordert_Genehmigung_durch_Benutzer,
                LocalizedStrings.LblTechTasks_Zugriffsberechtigungen_Forderung_nach_Genehmigung_bei_Support_auf_Windows_Terminalserver_über_SupRemo,
                LocalizedStrings.LblProNIObject_Defect_Typ1_NI_Objekt_FZML_Feld_3_ShortDescription
            };
        }
    }
}
