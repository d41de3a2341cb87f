/*
 * Settings page for the portal web service connection. It loads a stored
 * PortalWebserviceAuthentification record, fills in defaults, lets the view edit it, and writes it
 * back. Initialize must run before the view or AcceptChanges use the settings object, because both
 * dereference it without a null check. AcceptChanges checks the proxy and timeout values, saves
 * the record locally, then stores the own deployable package URL through the package manager
 * service when one is set. A command tests the web service connection with the current, possibly
 * unsaved, values. A static helper seeds the stored record with localized default credentials.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Setup;


namespace DocuBoard.WPF.Views.Settings.PortalWebservice
{
    public class PortalWebserviceSettingsViewModel : SettingsPage
    {
        private readonly IPortalWebService _portalWebService;
        private readonly ILocalInformationStorageService _authenticationDatabaseService;
        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;
        private readonly IAuthenticationHandler _authenticationHandler;
        /// <summary>
        /// Holds the record being edited; it is null until Initialize runs.
        /// </summary>
        private PortalWebserviceAuthentification _portalWebserviceAuthentification;
        /// <summary>
        /// Backing field shared by ConnectedSuccessfully and FTPSConnectedSuccessfully, so both
        /// properties always report the same value.
        /// </summary>
        private bool _connectedSuccessfully;
        private string _ownDeployablePackagePath;

        public PortalWebserviceSettingsViewModel(IPortalWebService portalWebService, ILocalInformationStorageService authenticationDatabaseService, IMessageManager messageManager, IPackageManagerService packageManagerService, IAuthenticationHandler authenticationHandler)
            : base(true)
        {
            DisplayName = LocalizedStrings.Portal;
            Image = new BitmapImage(ResourceLinks.Deployment);

            _portalWebService = portalWebService;
            _authenticationDatabaseService = authenticationDatabaseService;
            _messageManager = messageManager;
            _packageManagerService = packageManagerService;
            _authenticationHandler = authenticationHandler;

            // The page is enabled only when the right check returns success. The constructor waits
            // for the check to finish before it continues.
            var rights = _authenticationHandler.HasRight(20800083, false, null, false).WaitAndUnwrapException();
            IsEnabled = rights.IsSuccess;

            InitializeCommands();
        }

        public ICommand TestWebserviceConnectionCommand { get; private set; }
        public ICommand TestFTPSConnectionCommand { get; private set; }


        public PortalWebserviceAuthentification PortalWebserviceAuthentification
        {
            get { return _portalWebserviceAuthentification; }
            set
            {
                _portalWebserviceAuthentification = value;
                NotifyOfPropertyChange(() => PortalWebserviceAuthentification);
            }
        }

        public string OwnDeployablePackagePath
        {
            get { return _ownDeployablePackagePath; }
            set { Set(ref _ownDeployablePackagePath, value); }
        }

        public bool ConnectedSuccessfully
        {
            get { return _connectedSuccessfully; }
            set
            {
                _connectedSuccessfully = value;
                NotifyOfPropertyChange(() => ConnectedSuccessfully);
            }
        }

        /// <summary>
        /// Reads and writes the same field as ConnectedSuccessfully, but each setter raises change
        /// notification only for its own property name.
        /// </summary>
        public bool FTPSConnectedSuccessfully
        {
            get { return _connectedSuccessfully; }
            set
            {
                _connectedSuccessfully = value;
                NotifyOfPropertyChange(() => FTPSConnectedSuccessfully);
            }
        }

        public override async Task Initialize()
        {
            PortalWebserviceAuthentification = _authenticationDatabaseService.LoadLocalInformation<PortalWebserviceAuthentification>();
            if (PortalWebserviceAuthentification == null)
            {
                PortalWebserviceAuthentification = new PortalWebserviceAuthentification();
            }

            // A loaded timeout of 0 or less is replaced with 20 minutes, so an unconfigured record
            // passes the timeout check in AcceptChanges.
            if (PortalWebserviceAuthentification.DeploymentInstallationTimeoutInMinutes <= 0)
            {
                PortalWebserviceAuthentification.DeploymentInstallationTimeoutInMinutes = 20;
            }

            // With no cache path configured, the application-directory flag is switched on. A
            // configured path leaves the flag as stored.
            if (string.IsNullOrWhiteSpace(PortalWebserviceAuthentification.LocalPaketCachePath))
            {
                PortalWebserviceAuthentification.LocalPaketCacheIsApplicationDirectory = true;
            }

            // On failure the package path keeps its previous value and no error is shown.
            var url = await _packageManagerService.GetDeployablePackagesOwnPackageUrl();
            if (url.IsSuccess)
            {
                OwnDeployablePackagePath = url.Data;
            }

            // Base initialization runs last, after the settings object and package path are in
            // place.
            await base.Initialize();
        }


        private void InitializeCommands()
        {
            TestWebserviceConnectionCommand = new DelegateCommand(TestWebserviceConnection);
        }

        /// <summary>
        /// Passes the current in-memory settings, not the saved ones, to the service. An error
        /// result shows the service message and clears the flag; success sets it.
        /// </summary>
        private void TestWebserviceConnection()
        {
            var connected = _portalWebService.Initialize(PortalWebserviceAuthentification);
            if (connected.IsError)
            {
                _messageManager.ShowError(connected.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                ConnectedSuccessfully = false;
                return;
            }

            ConnectedSuccessfully = true;
        }

        /// <summary>
        /// Resolves the storage service from the container, so it works without a page instance. A
        /// stored record keeps its other fields: only the four credential fields are overwritten
        /// with localized default values before saving.
        /// </summary>
        public static void InitializeDefaultPortalSettings()
        {
            var authService = IoC.Get<ILocalInformationStorageService>();
            var portalSettings = authService.LoadLocalInformation<PortalWebserviceAuthentification>();
            if (portalSettings == null)
            {
                portalSettings = new PortalWebserviceAuthentification();
            }

            portalSettings.Username = LocalizedStrings.DefaultWebserviceUsername;
            portalSettings.Password = LocalizedStrings.DefaultWebservicePassword;
            portalSettings.FtpsUsername = LocalizedStrings.DefaultFtpsUsername;
            portalSettings.FtpsPassword = LocalizedStrings.DefaultFtpsPassword;

            authService.SaveLocalInformation(portalSettings);
        }

        public override Task<Result> AcceptChanges()
        {
            // A custom proxy needs a non-blank address and a port above zero. For example, an
            // address with port 0 fails, and the page name is prefixed to the message.
            if (PortalWebserviceAuthentification.UseCustomProxy)

            {
                if (string.IsNullOrWhiteSpace(PortalWebserviceAuthentification.ProxyAddress) || PortalWebserviceAuthentification.ProxyPort <= 0)
                {
                    return Task.FromResult(Result.AsError(DisplayName + LocalizedStrings.PortalWebserviceSettingsViewModel_AcceptChanges_IhreProxyEinstellungenWurdenNichtVollständigKonfiguriert));
                }
            }

            // Initialize turns non-positive values into 20, so this check catches a value that was
            // edited to 0 or below in the view.
            if (PortalWebserviceAuthentification.DeploymentInstallationTimeoutInMinutes <= 0)
            {
                return Task.FromResult(Result.AsError(LocalizedStrings.PortalWebserviceSettingsViewModel_AcceptChanges_IhrInstallationstimeoutMuss0Sein));
            }

            // The settings are written before the package URL call, so they stay saved even when
            // the URL update fails.
            _authenticationDatabaseService.SaveLocalInformation(PortalWebserviceAuthentification);

            // A blank package path skips the service call and reports success. Otherwise the
            // service's result becomes this method's result.
            return !string.IsNullOrWhiteSpace(OwnDeployablePackagePath)
                ? _packageManagerService.SetDeployablePackagesOwnPackageUrl(OwnDeployablePackagePath)
                : Task.FromResult(Result.AsSuccess());
        }

        /// <summary>
        /// Three localized keywords used as the page's search tags.
        /// </summary>
        protected override string[] GetTags()
        {
            return new string[]
                   {
                       LocalizedStrings.PortalwebserviceSuchwoerter,
                       LocalizedStrings.PortalWebserviceSettingsViewModel_GetTags_Proxy,
                       LocalizedStrings.PortalWebserviceSettingsViewModel_GetTags_Webservice,
                   };
        }
    }
}
