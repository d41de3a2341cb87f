/*
 * Backs the web-service settings page: it keeps a list of named connection instances, copies the
 * selected one into editable properties, and writes them back when changes are accepted.
 * Initialize loads the persisted instance collection, or builds a one-item collection from a
 * legacy single record when none exists. It mirrors that collection into an observable list and
 * selects the active entry, whose values reach the properties through LoadInstanceToUI. Editing a
 * connection property clears ConnectedSuccessfully until CheckCredentials tests the current
 * values. AcceptChanges saves directly when nothing connection-related changed; otherwise it
 * validates first, then activates and persists the instance, replaces the process-wide connection
 * state, clears caches and publishes WebServiceChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.DAL;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using Bradefen.Data.WebServices.Administration.Login;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Settings.Webservice
{
    public class WebserviceSettingsViewModel : SettingsPage
    {
        #region Fields

        private readonly IMessageManager _messageManager;
        private readonly IAuthenticationService _authenticationService;
        /// <summary>
        /// Despite its name, this service both loads and saves the instance collection and the
        /// single-instance authentication record.
        /// </summary>
        private readonly ILocalInformationStorageService _authenticationDatabaseService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ICustomerService _customerService;
        private readonly IUserRightsService _userRightsService;
        private readonly ILicenceService _licenceService;

        private string _webserviceUrl;
        private bool _saveUserPassword;
        private string _userName, _password;
        private bool _trust;
        private string _hash;
        private string _connectionMessage;
        /// <summary>
        /// Three states: null means the current values are untested since the last edit, true or
        /// false is the outcome of the last CheckCredentials run.
        /// </summary>
        private bool? _connectedSuccessfully;
        private bool _useCustomProxy;
        private string _proxyAddress;
        private int _proxyPort;
        private string _proxyUsername;
        private string _proxyPassword;
        private bool _bypassProxyOnLocal;
        private bool _hasAdministratorSettings;
        /// <summary>
        /// Persisted model of all instances and the active id; it is null until Initialize runs.
        /// </summary>
        private WebServiceInstancesCollectionDTO _instancesCollection;
        /// <summary>
        /// Observable copy of the collection's list for the dropdown. Add and delete update both
        /// this list and _instancesCollection so the two stay in step.
        /// </summary>
        private ObservableCollection<WebServiceInstanceDTO> _instances;
        private WebServiceInstanceDTO _selectedInstance;
        private string _instanceName;

        #endregion

        public WebserviceSettingsViewModel(IMessageManager messageManager, IAuthenticationService authenticationService,
            ILocalInformationStorageService authenticationDatabaseService,
            IEventAggregator eventAggregator, ICustomerService customerService, IUserRightsService userRightsService,
            ILicenceService licenceService)
            : base(true)
        {
            DisplayName = LocalizedStrings.WebserviceSettingsViewModel_WebserviceSettingsViewModel_Webservice;
            Image = new BitmapImage(ResourceLinks.WebserviceSettings);
            _messageManager = messageManager;
            _authenticationService = authenticationService;
            _authenticationDatabaseService = authenticationDatabaseService;
            _eventAggregator = eventAggregator;
            _customerService = customerService;
            _userRightsService = userRightsService;
            _licenceService = licenceService;

            // Only commands are created here. Data is loaded in Initialize, which must run before
            // AddNewInstance, DeleteSelectedInstance or AcceptChanges with a selection, since they
            // use _instancesCollection.
            InitializeCommands();
        }

        #region command properties

        public ICommand CheckCredentialsCommand { get; private set; }

        #endregion

        #region Connection properties

        public string WebserviceUrl
        {
            get => _webserviceUrl;
            set
            {
                // Each connection-related setter clears ConnectedSuccessfully, but only when Set
                // reports an actual change, so an earlier test result is dropped as soon as a
                // tested value is edited.
                if (Set(ref _webserviceUrl, value))
                    ConnectedSuccessfully = null;
            }
        }

        public string Username
        {
            get => _userName;
            set
            {
                if (Set(ref _userName, value))
                    ConnectedSuccessfully = null;
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                if (Set(ref _password, value))
                    ConnectedSuccessfully = null;
            }
        }

        public bool SaveUserPassword
        {
            get => _saveUserPassword;
            // Not a connection setting, so changing it neither clears the test result nor counts
            // in HasConnectionSettingsChanged.
            set => Set(ref _saveUserPassword, value);
        }

        public bool Trust
        {
            get => _trust;
            set
            {
                if (Set(ref _trust, value))
                    ConnectedSuccessfully = null;
            }
        }

        public string Hash
        {
            get => _hash;
            set
            {
                // Colons are turned into spaces before storing, so a pasted "AB:CD:EF" is kept as
                // "AB CD EF"; HasConnectionSettingsChanged applies the same replacement to the
                // stored hash.
                value = value?.Replace(':', ' ');
                if (Set(ref _hash, value))
                    ConnectedSuccessfully = null;
            }
        }

        #endregion

        public bool UseCustomProxy
        {
            get => _useCustomProxy;
            set
            {
                if (Set(ref _useCustomProxy, value))
                    ConnectedSuccessfully = null;
            }
        }

        public string ProxyAddress
        {
            get => _proxyAddress;
            set
            {
                if (Set(ref _proxyAddress, value))
                    ConnectedSuccessfully = null;
            }
        }

        public int ProxyPort
        {
            get => _proxyPort;
            set
            {
                if (Set(ref _proxyPort, value))
                    ConnectedSuccessfully = null;
            }
        }

        public string ProxyUsername
        {
            get => _proxyUsername;
            set
            {
                if (Set(ref _proxyUsername, value))
                    ConnectedSuccessfully = null;
            }
        }

        public string ProxyPassword
        {
            get => _proxyPassword;
            set
            {
                if (Set(ref _proxyPassword, value))
                    ConnectedSuccessfully = null;
            }
        }

        public bool BypassProxyOnLocal
        {
            get => _bypassProxyOnLocal;
            set
            {
                if (Set(ref _bypassProxyOnLocal, value))
                    ConnectedSuccessfully = null;
            }
        }

        public string ConnectionMessage
        {
            get => _connectionMessage;
            set => Set(ref _connectionMessage, value);
        }

        public bool? ConnectedSuccessfully
        {
            get => _connectedSuccessfully;
            set => Set(ref _connectedSuccessfully, value);
        }

        public bool HasAdministratorSettings
        {
            get => _hasAdministratorSettings;
            set => Set(ref _hasAdministratorSettings, value);
        }

        public ObservableCollection<WebServiceInstanceDTO> Instances
        {
            get => _instances;
            set => Set(ref _instances, value);
        }

        public WebServiceInstanceDTO SelectedInstance
        {
            get => _selectedInstance;
            set
            {
                // Loads the instance into the editable properties only when the selection really
                // changed and is not null; setting null leaves the current field values in place.
                if (Set(ref _selectedInstance, value) && value != null)
                {
                    LoadInstanceToUI(value);
                }
            }
        }

        public string InstanceName
        {
            get => _instanceName;
            set => Set(ref _instanceName, value);
        }

        /// <summary>
        /// With Instances still null the comparison yields null, which the lifted comparison turns
        /// into false.
        /// </summary>
        public bool HasMultipleInstances => Instances?.Count > 1;

        /// <summary>
        /// With no selection, SelectedInstance?.IsActive is null and the check passes, so
        /// DeleteSelectedInstance guards against a null selection itself.
        /// </summary>
        public bool CanDeleteInstance => HasMultipleInstances && SelectedInstance?.IsActive != true;

        /// <summary>
        /// Adding instances is allowed only when this feature flag is set.
        /// </summary>
        public bool CanAddInstance => Features.BrimevanTenantManager;

        public ICommand AddInstanceCommand { get; private set; }

        public ICommand DeleteInstanceCommand { get; private set; }

        private void InitializeCommands()
        {
            // The check command is enabled only while URL, user name and password are all filled
            // in; deletion follows CanDeleteInstance.
            CheckCredentialsCommand = new AsyncCommand(CheckCredentials, CanCheckCredentials);
            AddInstanceCommand = new DelegateCommand(AddNewInstance);
            DeleteInstanceCommand = new AsyncCommand(DeleteSelectedInstance, () => CanDeleteInstance);
        }

        private void AddNewInstance()
        {
            // The localized base name is made unique within the collection before the new instance
            // is created.
            string uniqueName = _instancesCollection.GetUniqueName(LocalizedStrings.WebserviceSettingsViewModel_AddNewInstance_NeueInstanz);
            WebServiceInstanceDTO newInstance = new WebServiceInstanceDTO
            {
                Name = uniqueName,
                WebserviceURL = string.Empty,
                Username = string.Empty,
                Password = string.Empty
            };

            // The new instance goes into both lists but is written to storage only by a later save
            // of the collection.
            _instancesCollection.AddInstance(newInstance);
            Instances.Add(newInstance);
            // Selecting it runs LoadInstanceToUI, which empties the editable fields to match the
            // blank instance.
            SelectedInstance = newInstance;

            // These are computed properties that no setter announces, so the UI is told explicitly
            // after the list and selection change.
            NotifyOfPropertyChange(nameof(HasMultipleInstances));
            NotifyOfPropertyChange(nameof(CanDeleteInstance));
        }

        private async Task DeleteSelectedInstance()
        {
            // Repeats the command's condition and also covers a null selection, which
            // CanDeleteInstance alone lets through.
            if (SelectedInstance == null || !CanDeleteInstance)
                return;

            MessageBoxResult result = _messageManager.Show(
                string.Format(LocalizedStrings.WebserviceSettingsViewModel_DeleteSelectedInstance_Bestaetigung, SelectedInstance.Name),
                LocalizedStrings.WebserviceSettingsViewModel_DeleteSelectedInstance_Titel,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result != MessageBoxResult.Yes)
                return;

            WebServiceInstanceDTO instanceToRemove = SelectedInstance;
            // The position is taken before removal so a neighbour can be selected afterwards.
            int currentIndex = Instances.IndexOf(instanceToRemove);

            _instancesCollection.RemoveInstance(instanceToRemove.InstanceId);
            Instances.Remove(instanceToRemove);

            // Clamping picks the item that moved into the old position, or the new last one.
            // Deleting index 2 of 3 leaves 2 items and selects Min(2, 1) = 1; deleting index 0
            // selects Min(0, 1) = 0.
            if (Instances.Any())
                SelectedInstance = Instances[Math.Min(currentIndex, Instances.Count - 1)];

            NotifyOfPropertyChange(nameof(HasMultipleInstances));
            NotifyOfPropertyChange(nameof(CanDeleteInstance));

            // Unlike edits, a deletion is persisted immediately, without waiting for
            // AcceptChanges.
            _authenticationDatabaseService.SaveLocalInformation(_instancesCollection);
            await _eventAggregator.PublishOnUIThreadAsync(new WebServiceChanged());
        }

        private bool CanCheckCredentials()
        {
            // Whitespace-only values count as empty.
            return !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password) &&
                   !string.IsNullOrWhiteSpace(WebserviceUrl);
        }

        public async Task CheckCredentials()
        {
            // Cleared first, and not set again by this method.
            HasAdministratorSettings = false;
            // Tests the current field values with Windows authentication always off; nothing is
            // saved and the active instance is not changed.
            Result<(Bradefen.Interfaces.Administration.Connections.WebLoginType, string)> result = await _authenticationService
                .CanConnectToWebServiceWithCredentialsAsync(new ConnectionSettings
                {
                    Password = Password,
                    Username = Username,
                    WebserviceUrl = WebserviceUrl,
                    WindowsAuthenification = false,
                    TrustCertificate = Trust,
                    CertificateHash = Hash,
                    UseCustomProxy = UseCustomProxy,
                    ProxyAddress = ProxyAddress,
                    ProxyPort = ProxyPort,
                    ProxyUsername = ProxyUsername,
                    ProxyPassword = ProxyPassword,
                    BypassProxyOnLocal = BypassProxyOnLocal
                });

            if (result.IsSuccess)
            {
                ConnectionMessage = LocalizedStrings.WebserviceSettingsViewModel_CheckCredentials_DieVerbindungZumWebserviceWurdeErfolgreichHergestellt;
                ConnectedSuccessfully = true;

                // A success that still carries a message is shown as a warning, except in
                // development builds.
                if (!string.IsNullOrWhiteSpace(result.Message) && !Features.IsDevBuild)
                {
                    _messageManager.Show(ConnectionMessage + "\n" + result.Message, LocalizedStrings.Warnung, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            else
            {
                // The service message is appended on a new line after the localized error text.
                ConnectionMessage = LocalizedStrings.BeimHerstellenDerVerbindungZumWebserviceIstEinFehlerAufgetreten + 
                                    Environment.NewLine + result.Message;
                ConnectedSuccessfully = false;

                _messageManager.Show(ConnectionMessage, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }

        public override async Task<Result> AcceptChanges()
        {
            // With no selection there is nothing to save, and the page reports success.
            if (SelectedInstance == null)
            {
                return Result.AsSuccess();
            }

            // Choosing a different instance than the stored active one counts as a change even if
            // no field was edited.
            bool shouldActivateInstance = _instancesCollection.ActiveInstanceId != SelectedInstance.InstanceId;
            bool connectionSettingsChanged = HasConnectionSettingsChanged(SelectedInstance);
            bool shouldPublishEvent = shouldActivateInstance || connectionSettingsChanged;

            // If nothing changed, just save and return success
            if (!shouldPublishEvent)
            {
                // Save UI values to the selected instance
                SaveUIToInstance(SelectedInstance);
                // Non-connection fields such as the name and SaveUserPassword, plus LastUsedAt,
                // are still written back and persisted here.
                UpdateInstanceInCollection(SelectedInstance);
                _authenticationDatabaseService.SaveLocalInformation(_instancesCollection);

                // Besides the collection, the selected instance is also stored in the
                // single-record authentication format.
                BradefenAuthenticationDTO bradefenAuthentication = SelectedInstance.ToBradefenAuthenticationDTO();
                _authenticationDatabaseService.SaveLocalInformation(bradefenAuthentication);

                // Listeners are notified only if the last CheckCredentials succeeded; an untested
                // or failed state saves quietly.
                if (ConnectedSuccessfully == true)
                {
                    await _eventAggregator.PublishOnUIThreadAsync(new WebServiceChanged());
                }
                return Result.AsSuccess();
            }

            // Connection settings changed - verify and apply
            ConnectionSettings connectionSettings = new ConnectionSettings
            {
                WebserviceUrl = WebserviceUrl,
                Username = Username,
                Password = Password,
                WindowsAuthenification = SelectedInstance.WindowsAuthenification,
                TrustCertificate = Trust,
                CertificateHash = Hash,
                UseCustomProxy = UseCustomProxy,
                ProxyAddress = ProxyAddress,
                ProxyPort = ProxyPort,
                ProxyUsername = ProxyUsername,
                ProxyPassword = ProxyPassword,
                BypassProxyOnLocal = BypassProxyOnLocal
            };

            // Validate the connection settings FIRST before saving
            Result<(Bradefen.Interfaces.Administration.Connections.WebLoginType, string)> connectionValidation = await _authenticationService.CanConnectToWebServiceWithCredentialsAsync(connectionSettings);

            // On failure nothing is persisted, the active instance stays the same and the
            // in-memory instance keeps its previous values.
            if (!connectionValidation.IsSuccess)
            {
                // Connection failed - return error without saving
                return Result.AsError(connectionValidation.Message);
            }

            // Connection successful - save the instance
            SaveUIToInstance(SelectedInstance);
            UpdateInstanceInCollection(SelectedInstance);
            // Both values are static, process-wide state; the second item of the validation data
            // becomes the current ticket.
            ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance = connectionSettings;
            TicketManager.Ticket = connectionValidation.Data.Item2;

            Result<LoggedInUserInformationDTO> result = await _customerService.GetCommonLoginInformations();

            // Update customer number from the login information
            SelectedInstance.CustomerNumber = result.IsError ? 0 : result.Data.CustomerI3D ?? 0;
            // Customer number falls back to 0 on an error result or a null CustomerI3D;
            // IsCustomerLogin is true only when the call succeeded and returned a value.
            SelectedInstance.IsCustomerLogin = result.IsSuccess && result.Data.CustomerI3D.HasValue;
            // Activation and persistence happen only after the connection was validated.
            _instancesCollection.SetActiveInstance(SelectedInstance.InstanceId);
            _authenticationDatabaseService.SaveLocalInformation(_instancesCollection);

            BradefenAuthenticationDTO authentication = SelectedInstance.ToBradefenAuthenticationDTO();
            _authenticationDatabaseService.SaveLocalInformation(authentication);

            // Cached rights, customer search and licence data belong to the previous connection
            // and are dropped.
            _userRightsService.ResetCacheForGetRightsFromCurrentUser();
            _customerService.ResetCacheForSearchCustomersWithAssetManagementEntrys();
            // The licence cache is cleared before reloading, then features are refreshed and the
            // web rights reset before WebServiceChanged is published.
            await _licenceService.ClearCache();
            await _licenceService.LoadRelevantLicenses();
            await Setup.Features.RefreshFeatures();
            WebAccountService.WebRights = null;
            await _eventAggregator.PublishOnUIThreadAsync(new WebServiceChanged());

            return Result.AsSuccess();
        }

        protected override string[] GetTags()
        {
            // Returns the localized page title followed by fixed keyword strings.
            return new[]
            {
                LocalizedStrings.SettingsView_Webserviceeinstellungen, "Webservice", "Standort", "Webservice", "Hash", "Trust",
                "Zertifikat", "SSL"
            };
        }

        private async Task LoadWebserviceGlobalSettings()
        {
            // Rights are fetched only when a ticket already exists; otherwise
            // HasAdministratorSettings keeps its value.
            if (!string.IsNullOrWhiteSpace(TicketManager.Ticket))
            {
                Result<System.Collections.Generic.IList<Bradefen.Data.WebServices.Administration.AppRightPreviewDTO>> result = await _userRightsService.GetRightsFromCurrentUser(false);
                // True only when the returned rights contain an entry with this I3D; a null Data
                // yields false.
                HasAdministratorSettings = result.Data?.Any(x => x.I3D == 10500) == true; // Administrator-Rechte
            }
        }

        private void LoadInstanceToUI(WebServiceInstanceDTO instance)
        {
            if (instance == null)
                return;

            // Assigning through the properties clears ConnectedSuccessfully for every value that
            // differs; the explicit reset below still matters when the new instance has the same
            // values, since Set then reports no change.
            InstanceName = instance.Name;
            WebserviceUrl = instance.WebserviceURL;
            Username = instance.Username;
            Password = instance.Password;
            SaveUserPassword = instance.SaveUserPassword;
            Hash = instance.CertificateHash;
            Trust = instance.TrustCertificate;
            UseCustomProxy = instance.UseCustomProxy;
            ProxyAddress = instance.ProxyAddress;
            ProxyPort = instance.ProxyPort;
            ProxyUsername = instance.ProxyUsername;
            ProxyPassword = instance.ProxyPassword;
            BypassProxyOnLocal = instance.BypassProxyOnLocal;

            // Reset connection status when switching instances
            ConnectedSuccessfully = null;
            ConnectionMessage = string.Empty;
        }

        private void SaveUIToInstance(WebServiceInstanceDTO instance)
        {
            if (instance == null)
                return;

            // Copies every editable value back, including the name and SaveUserPassword, and
            // stamps LastUsedAt with the local time.
            instance.Name = InstanceName;
            instance.WebserviceURL = WebserviceUrl;
            instance.Username = Username;
            instance.Password = Password;
            instance.SaveUserPassword = SaveUserPassword;
            instance.CertificateHash = Hash;
            instance.TrustCertificate = Trust;
            instance.UseCustomProxy = UseCustomProxy;
            instance.ProxyAddress = ProxyAddress;
            instance.ProxyPort = ProxyPort;
            instance.ProxyUsername = ProxyUsername;
            instance.ProxyPassword = ProxyPassword;
            instance.BypassProxyOnLocal = BypassProxyOnLocal;
            instance.LastUsedAt = DateTime.Now;
        }

        /// <summary>
        /// Checks if any connection-related settings have changed compared to the stored instance
        /// </summary>
        private bool HasConnectionSettingsChanged(WebServiceInstanceDTO instance)
        {
            if (instance == null)
                return false;

            // The stored hash gets the same colon-to-space replacement as the Hash setter, so a
            // difference in separators alone is not reported as a change.
            string normalizedHash = instance.CertificateHash?.Replace(':', ' ');

            // Comparison is ordinal and case-sensitive; InstanceName and SaveUserPassword are left
            // out, so editing only them takes the quick save path.
            return !string.Equals(instance.WebserviceURL, WebserviceUrl, StringComparison.Ordinal) ||
                   !string.Equals(instance.Username, Username, StringComparison.Ordinal) ||
                   !string.Equals(instance.Password, Password, StringComparison.Ordinal) ||
                   instance.TrustCertificate != Trust ||
                   !string.Equals(normalizedHash, Hash, StringComparison.Ordinal) ||
                   instance.UseCustomProxy != UseCustomProxy ||
                   !string.Equals(instance.ProxyAddress, ProxyAddress, StringComparison.Ordinal) ||
                   instance.ProxyPort != ProxyPort ||
                   !string.Equals(instance.ProxyUsername, ProxyUsername, StringComparison.Ordinal) ||
                   !string.Equals(instance.ProxyPassword, ProxyPassword, StringComparison.Ordinal) ||
                   instance.BypassProxyOnLocal != BypassProxyOnLocal;
        }

        private void UpdateInstanceInCollection(WebServiceInstanceDTO instance)
        {
            if (instance == null)
                return;

            // Replaces the entry with the same InstanceId at its position; if no entry has that id
            // the collection is left as it is.
            WebServiceInstanceDTO existingInstance = _instancesCollection.Instances.FirstOrDefault(i => i.InstanceId == instance.InstanceId);
            if (existingInstance != null)
            {
                int index = _instancesCollection.Instances.IndexOf(existingInstance);
                _instancesCollection.Instances[index] = instance;
            }
        }

        private WebServiceInstancesCollectionDTO MigrateFromLegacyConfig()
        {
            // Load legacy single instance
            BradefenAuthenticationDTO legacy = _authenticationDatabaseService.LoadLocalInformation<BradefenAuthenticationDTO>();

            WebServiceInstancesCollectionDTO collection = new WebServiceInstancesCollectionDTO();

            // A legacy record with an empty or whitespace URL is treated as absent.
            if (legacy != null && !string.IsNullOrWhiteSpace(legacy.WebserviceURL))
            {
                WebServiceInstanceDTO migratedInstance = WebServiceInstanceDTO.FromBradefenAuthenticationDTO(legacy, LocalizedStrings.MVVMRestFrameworkApplication_Standard);
                collection.AddInstance(migratedInstance);
            }
            else
            {
                // Create default instance
                WebServiceInstanceDTO defaultInstance = new WebServiceInstanceDTO
                {
                    Name = LocalizedStrings.MVVMRestFrameworkApplication_Standard,
                    IsActive = true
                };
                // In either branch a single instance is added; the blank default is flagged active
                // directly.
                collection.AddInstance(defaultInstance);
            }

            return collection;
        }

        public override async Task Initialize()
        {
            // Load instances collection
            _instancesCollection = _authenticationDatabaseService.LoadLocalInformation<WebServiceInstancesCollectionDTO>();

            // Migrate from legacy config if needed
            if (_instancesCollection == null || !_instancesCollection.Instances.Any())
            {
                // The migrated collection is saved at once, so migration does not repeat on the
                // next start.
                _instancesCollection = MigrateFromLegacyConfig();
                _authenticationDatabaseService.SaveLocalInformation(_instancesCollection);
            }

            // Populate Instances collection for dropdown
            Instances = new ObservableCollection<WebServiceInstanceDTO>(_instancesCollection.Instances);

            // Select the active instance
            WebServiceInstanceDTO activeInstance = _instancesCollection.GetActiveInstance();
            if (activeInstance != null)
            {
                // This can stay null if the active id is missing from the list, and then no values
                // are loaded into the fields.
                SelectedInstance = Instances.FirstOrDefault(i => i.InstanceId == activeInstance.InstanceId);
            }
            else if (Instances.Any())
            {
                SelectedInstance = Instances.First();
            }

            // Update notifications
            NotifyOfPropertyChange(nameof(HasMultipleInstances));
            NotifyOfPropertyChange(nameof(CanDeleteInstance));

            // Administrator rights are looked up after the selection is loaded, then the base
            // initialization runs.
            await LoadWebserviceGlobalSettings();

            await base.Initialize();
        }
    }
}
