/*
 * Hosts the main window as a Caliburn.Micro conductor that switches between module shells
 * (inventory, monitoring, patch, security, direct now) and manages which web service instance the
 * client talks to. The constructor subscribes to the event aggregator, loads the stored instance
 * list and starts background tasks for the URL label, the version check and the user name.
 * Initialize then builds the navigation list from feature flags and selects a tab from the
 * requested DashboardState. Picking another instance goes through SelectedWebServiceInstance,
 * which tests the credentials, stores the new ticket and connection settings, saves the choice and
 * publishes WebServiceChanged. This class handles that event itself by clearing caches, reloading
 * licences and features, and rebuilding navigation, with TicketManager and
 * ConnectionGenericRestfulService as the shared state read and written throughout.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.Administration.Logins;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Enums;
using DocuBoard.Logging;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Monitoring.MonitoringShell;
using DocuBoard.WPF.Views.Shell.DirectNow;
using DocuBoard.WPF.Views.Shell.PatchManagement;
using DocuBoard.WPF.Views.Shell.Security;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using EntityManagementService = DocuBoard.Contracts.Bradefen.IAssetManagementServerService;

namespace DocuBoard.WPF.Views.Shell;

/// <summary>
/// Holds one active IShellNavigationItem at a time and receives ticket and web service change
/// messages through the two IHandle interfaces.
/// </summary>
public sealed class MainShellViewModel : Conductor<IShellNavigationItem>, IHandle<AfterAuthentificationTicketChanged>, IHandle<WebServiceChanged>
{
    private readonly IUserRightsService _userRightsService;
    private readonly ICustomerService _customerService;
    private readonly ILicenceService _licenceService;
    private readonly IAuthenticationService _authenticationService;
    private readonly IMessageManager _messageManager;
    private readonly ILocalInformationStorageService _localInformationStorageService;
    /// <summary>
    /// Stored list of web service instances; WebServiceInstances is rebuilt from it, and it is the
    /// object saved back after a successful switch, so the bound collection and this field must be
    /// kept in step.
    /// </summary>
    private WebServiceInstancesCollectionDTO _instancesCollection;

    /// <summary>
    /// Raised with the caller's dialog result when TryCloseAsync runs, or with false when the
    /// window closes without that call (see WindowClosed).
    /// </summary>
    public event EventHandler<bool?> OnClosing;

    public MainShellViewModel(IUserRightsService userRightsService, ICustomerService customerService, ILicenceService licenceService, IAuthenticationService authenticationService,
        IMessageManager messageManager, ILocalInformationStorageService localInformationStorageService)
    {
        _userRightsService = userRightsService;
        _customerService = customerService;
        _licenceService = licenceService;
        _authenticationService = authenticationService;
        _messageManager = messageManager;
        _localInformationStorageService = localInformationStorageService;
        // Provisional title of product name and assembly version; Initialize and
        // RefreshDisplayName later append the product type and the administrator suffix.
        DisplayName = AssemblyExtensions.ProductName + " " + GetType().Assembly.GetName().Version;
        // A non-blank ticket at construction counts as a live connection; later ticket changes
        // update this through HandleAsync(AfterAuthentificationTicketChanged).
        HasWebserviceConnection = !string.IsNullOrWhiteSpace(TicketManager.Ticket);

        // Handlers run on the publishing thread, so the WebServiceChanged handler runs on the UI
        // thread when TryChangeToInstanceAsync publishes with PublishOnUIThreadAsync.
        IoC.Get<IEventAggregator>().SubscribeOnPublishedThread(this);
        ChangeToDirectNowCommand = new DelegateCommand(ChangeToDirectNow);
        OpenDownloadsCommand = new DelegateCommand(OpenDownloads);
        OpenWikiCommand = new DelegateCommand(OpenWiki);
        // Runs synchronously first so that _selectedWebServiceInstance is already set when
        // SetWebserviceUrl builds its label.
        LoadWebServiceInstances();
        // The three tasks are discarded, not awaited; they run concurrently and set their
        // properties whenever each finishes.
        _ = SetWebserviceUrl();
        _ = CheckVersions();
        _ = LoadUserInformation();
    }

    public ICommand ChangeToDirectNowCommand { get; set; }
    public ICommand OpenDownloadsCommand { get; set; }
    public ICommand OpenWikiCommand { get; set; }
    /// <summary>
    /// Guards against overlapping instance switches; raised while TryChangeToInstanceAsync runs and
    /// briefly during LoadWebServiceInstances, and cleared in the switch's finally block.
    /// </summary>
    private bool _isChangingInstance;
    public bool IsChangingInstance
    {
        get => _isChangingInstance;
        set => Set(ref _isChangingInstance, value);
    }
    private string _currentUsername;
    public string CurrentUsername
    {
        get => _currentUsername;
        private set => Set(ref _currentUsername, value);
    }
    private bool _isTwoFactorEnabled;
    public bool IsTwoFactorEnabled
    {
        get => _isTwoFactorEnabled;
        private set => Set(ref _isTwoFactorEnabled, value);
    }
    private ShellViewModel _inventoryShell;
    public ShellViewModel InventoryShell
    {
        get => _inventoryShell;
        private set => Set(ref _inventoryShell, value);
    }
    private MonitoringShellViewModel _monitoringShell;
    public MonitoringShellViewModel MonitoringShell
    {
        get => _monitoringShell;
        private set => Set(ref _monitoringShell, value);
    }
    private PatchShellViewModel _patchShell;
    public PatchShellViewModel PatchShell
    {
        get => _patchShell;
        set => Set(ref _patchShell, value);
    }
    private SecurityShellViewModel _securityShell;
    public SecurityShellViewModel SecurityShell
    {
        get => _securityShell;
        set => Set(ref _securityShell, value);
    }
    private DirectNowShellViewModel _directNowShell;
    public DirectNowShellViewModel DirectNowShell
    {
        get => _directNowShell;
        set => Set(ref _directNowShell, value);
    }
    private ObservableCollection<IShellNavigationItem> _navigationItems;
    public ObservableCollection<IShellNavigationItem> NavigationItems
    {
        get => _navigationItems;
        set => Set(ref _navigationItems, value);
    }

    private IShellNavigationItem _selectedShell;
    public IShellNavigationItem SelectedShell
    {
        get => _selectedShell;
        set
        {
            // Null and disabled items are ignored, so the previously selected shell stays selected
            // and active.
            if (value is not { IsEnabled: true })
                return;

            // The old shell is marked unselected and deactivated without being closed (close flag
            // false); the returned task is not awaited.
            if (_selectedShell != null)
            {
                _selectedShell.IsSelected = false;
                DeactivateItemAsync(_selectedShell, false);
            }
            Set(ref _selectedShell, value);
            if(_selectedShell != null)
            {
                _selectedShell.IsSelected = true;
                // Shells are initialized lazily on first selection. The flag is set before the
                // call, so an Initialize that throws is only logged and not retried until
                // ResetShellsInitialization clears the flag. The callback lets a shell close the
                // whole window with dialog result true.
                if (!_selectedShell.Initialized)
                {
                    _selectedShell.Initialized = true;
                    try
                    {
                        _selectedShell.Initialize(()=>{ _ = TryCloseAsync(true); });
                    }
                    catch (Exception ex)
                    {
                        DocuBoardLogging.DocuBoardUiLogger.Error("Shell konnte nicht aktiviert werden: " + ex.Message);
                    }
                }
            }
            // Also runs when the same shell is set again, which deactivates and then reactivates
            // it.
            ActivateItemAsync(SelectedShell);
        }
    }
    private string _webserviceUrl;
    public string WebserviceUrl
    {
        get => _webserviceUrl;
        private set => Set(ref _webserviceUrl, value);
    }
    private bool _newVersionAvailable;
    public bool NewVersionAvailable
    {
        get => _newVersionAvailable;
        set => Set(ref _newVersionAvailable, value);
    }
    private bool _hasWebserviceConnection;
    public bool HasWebserviceConnection
    {
        get => _hasWebserviceConnection;
        private set => Set(ref _hasWebserviceConnection, value);
    }
    private bool _hasUpdateLicense;
    public bool HasUpdateLicense
    {
        get => _hasUpdateLicense;
        private set => Set(ref _hasUpdateLicense, value);
    }
    private bool _isWebserviceCompatible;
    public bool IsWebserviceCompatible
    {
        get => _isWebserviceCompatible;
        private set => Set(ref _isWebserviceCompatible, value);
    }
    private ObservableCollection<WebServiceInstanceDTO> _webServiceInstances;
    public ObservableCollection<WebServiceInstanceDTO> WebServiceInstances
    {
        get => _webServiceInstances;
        set => Set(ref _webServiceInstances, value);
    }
    private WebServiceInstanceDTO _selectedWebServiceInstance;
    public WebServiceInstanceDTO SelectedWebServiceInstance
    {
        get => _selectedWebServiceInstance;
        set
        {
            // Ignored while a switch is running, for null, and for the already selected
            // InstanceId, so setting the same instance again does not reconnect.
            if (_isChangingInstance || value == null || value.InstanceId == _selectedWebServiceInstance?.InstanceId)
                return;

            // The flag is raised before the backing field changes, so a binding echo of this set
            // cannot start a second switch; previousInstance is kept for rollback if the
            // connection test fails.
            IsChangingInstance = true;
            var previousInstance = _selectedWebServiceInstance;
            Set(ref _selectedWebServiceInstance, value);
            _ = TryChangeToInstanceAsync(value, previousInstance);
        }
    }
    /// <summary>
    /// True only when the tenant manager feature is on and more than one instance is stored; being
    /// computed, it needs manual change notification wherever the list is replaced.
    /// </summary>
    public bool HasMultipleWebServiceInstances => Features.BrimevanTenantManager && WebServiceInstances?.Count > 1;

    /// <summary>
    /// Kept so HandleAsync(WebServiceChanged) can rebuild navigation with the same starting tab.
    /// </summary>
    private DashboardState? _state;
    public void Initialize(DashboardState? state)
    {
        try
        {
            _state = state;
            InventoryShell = IoC.Get<ShellViewModel>();
            // The inventory shell has no monitoring state, so Monitoring maps to Inventory; a null
            // state becomes the enum default through GetValueOrDefault.
            InventoryShell.DashboardState = state == DashboardState.Monitoring ? DashboardState.Inventory : state.GetValueOrDefault();
            MonitoringShell = IoC.Get<MonitoringShellViewModel>();
            PatchShell = IoC.Get<PatchShellViewModel>();
            SecurityShell = IoC.Get<SecurityShellViewModel>();
            DirectNowShell = IoC.Get<DirectNowShellViewModel>();

            // Inventory is always first; monitoring and patch are added conditionally and security
            // and direct now unconditionally, giving a fixed tab order.
            NavigationItems = new ObservableCollection<IShellNavigationItem>
                                                        {
                                                            InventoryShell
                                                        };

            // Any of the three licences qualifies, but only together with the Compliance feature
            // two lines below. Example: DalrotiaSmallLicense true and Compliance false leaves
            // newLicense false.
            bool newLicense = _licenceService.CheckLicence(LicenseGuids.BrimevanCompliance) || Features.DalrotiaSmallLicense || Features.BrimevanBradefenUpdaterLicense;
            bool hasMonitoring = Features.Monitoring;
            bool hasUpdateLicense = Features.BrimevanBradefenUpdaterLicense;
            newLicense = newLicense && Features.Compliance;


            // The monitoring tab needs the MonitoringTree feature plus either monitoring or the
            // pro version.
            if (Features.MonitoringTree && (hasMonitoring || Features.BrimeVanProVersion))
                NavigationItems.Add(MonitoringShell);


            // The patch tab appears if any one of the four conditions holds.
            if (Features.BrimeVanProVersion || newLicense || hasMonitoring || hasUpdateLicense)
                NavigationItems.Add(PatchShell);

            NavigationItems.Add(SecurityShell);
            NavigationItems.Add(DirectNowShell);


            // Same title composition as RefreshDisplayName.
            DisplayName = AssemblyExtensions.ProductName + " " + GetType().Assembly.GetName().Version;
            DisplayName += SetProductType();

            if (Features.HasAdminPermissions)
                DisplayName += " - Administrator";
            // If the requested tab was not added, for example Monitoring with its features off,
            // FirstOrDefault returns null and the SelectedShell setter ignores it, so no shell
            // becomes active.
            switch (state)
            {
                case DashboardState.Monitoring:
                    {
                        SelectedShell = NavigationItems.FirstOrDefault(x => x.TabType == ShellSelectedTab.Monitoring);
                        break;
                    }
                case DashboardState.Patchmanagement:
                    {
                        SelectedShell = NavigationItems.FirstOrDefault(x => x.TabType == ShellSelectedTab.PatchManagement);
                        break;
                    }
                case DashboardState.Security:
                    {
                        SelectedShell = NavigationItems.FirstOrDefault(x => x.TabType == ShellSelectedTab.Security);
                        break;
                    }
                case DashboardState.DirectNow:
                    {
                        SelectedShell = NavigationItems.FirstOrDefault(x => x.TabType == ShellSelectedTab.DirectNow);
                        break;
                    }
                default:
                    {
                        SelectedShell = NavigationItems.FirstOrDefault(x => x.TabType == ShellSelectedTab.Inventory);
                        break;
                    }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Rebuilds the title after features change, without touching navigation.
    /// </summary>
    private void RefreshDisplayName()
    {
        DisplayName = AssemblyExtensions.ProductName + " " + GetType().Assembly.GetName().Version;
        DisplayName += SetProductType();

        if (Features.HasAdminPermissions)
            DisplayName += " - Administrator";
    }

    /// <summary>
    /// Returns a title suffix by first match: dev build, pro version, updater licence, small
    /// licence, otherwise demo. Example: a dev build that also has the pro version shows " -
    /// IsDev".
    /// </summary>
    private string SetProductType()
    {
        if (Features.IsDevBuild)
            return " - IsDev";

        if (Features.BrimeVanProVersion)
            return " - Vollversion";

        if (Features.BrimevanBradefenUpdaterLicense)
            return LocalizedStrings.MainShellViewModel_SetProductType___Update_Lizenz;

        if (Features.DalrotiaSmallLicense)
            return LocalizedStrings.MainShellViewModel_SetProductType___Dalrotia_Konsole;

        return " - Demo";
    }

    private async Task CheckVersions()
    {
        WebClient wc = new();
        System.Version currentInventoryVersion = GetType().Assembly.GetName().Version;
        string latestInventoryVersion =
            await wc.DownloadStringTaskAsync(
                "https://portal.vendor.example/Content/rc/Brimevaninventory_Versions.txt");
        System.Version currentVersion = new(latestInventoryVersion);
        bool inventoryVersionAvailable = currentVersion > currentInventoryVersion;
        Result<string> result = await _authenticationService.GetWebServiceVersion();
        System.Version currentWebServiceVersion = new(result.Data);
        string latestWebServiceVersion =
            await wc.DownloadStringTaskAsync("https://portal.vendor.example/Content/rc/BrimevanWS_Version.txt");
        System.Version currentVersionWebService = new(latestWebServiceVersion);
        bool webServiceVersionAvailable = currentVersionWebService > currentWebServiceVersion;

        NewVersionAvailable = inventoryVersionAvailable || webServiceVersionAvailable;
    }

    /// <summary>
    /// Prefers the selected instance's name and URL. It falls back to the URL stored in
    /// BradefenAuthenticationDTO. If neither exists, WebserviceUrl is left unchanged.
    /// </summary>
    private async Task SetWebserviceUrl()
    {
        // Fetched first so that both label formats can end with the service version.
        Result<string> result = await _authenticationService.GetWebServiceVersion();

        // Example: an instance named A with URL U and service version 1.2 gives "A (U v.1.2)",
        // while the stored fallback gives "U v.1.2".
        var selectedInstance = _selectedWebServiceInstance;
        if (selectedInstance != null && !string.IsNullOrWhiteSpace(selectedInstance.WebserviceURL))
        {
            WebserviceUrl = $"{selectedInstance.Name} ({selectedInstance.WebserviceURL} v.{result.Data})";
            return;
        }

        var authInfo = _localInformationStorageService.LoadLocalInformation<BradefenAuthenticationDTO>();
        if (authInfo != null)
            WebserviceUrl = $"{authInfo.WebserviceURL} v.{result.Data}";
    }

    /// <summary>
    /// Rebuilds WebServiceInstances from storage and selects the active instance, or the first one
    /// if none is active, without triggering a switch.
    /// </summary>
    private void LoadWebServiceInstances()
    {
        _instancesCollection = _localInformationStorageService.LoadLocalInformation<WebServiceInstancesCollectionDTO>();

        // Fallback when nothing is stored: a single "Standard-Instanz" is built from the older
        // single-connection BradefenAuthenticationDTO, or an empty active one is used. The list is
        // therefore never empty after this point.
        if (_instancesCollection == null || !_instancesCollection.Instances.Any())
        {
            var legacyAuthInfo = _localInformationStorageService.LoadLocalInformation<BradefenAuthenticationDTO>();
            _instancesCollection = new WebServiceInstancesCollectionDTO();

            if (legacyAuthInfo != null && !string.IsNullOrWhiteSpace(legacyAuthInfo.WebserviceURL))
            {
                var instance = WebServiceInstanceDTO.FromBradefenAuthenticationDTO(legacyAuthInfo, "Standard-Instanz");
                _instancesCollection.AddInstance(instance);
            }
            else
            {
                var defaultInstance = new WebServiceInstanceDTO
                {
                    Name = "Standard-Instanz",
                    IsActive = true
                };
                _instancesCollection.AddInstance(defaultInstance);
            }
        }

        // A new ObservableCollection replaces the bound one instead of being edited in place.
        WebServiceInstances = new ObservableCollection<WebServiceInstanceDTO>(_instancesCollection.Instances);
        // Writing the backing field bypasses the setter, so no connection attempt is made; the
        // flag is saved and restored rather than cleared so that a call made during a running
        // switch leaves that switch's guard in place.
        var wasChanging = _isChangingInstance;
        _isChangingInstance = true;
        var activeInstance = _instancesCollection.GetActiveInstance();
        _selectedWebServiceInstance = activeInstance != null
            ? WebServiceInstances.FirstOrDefault(i => i.InstanceId == activeInstance.InstanceId)
            : WebServiceInstances.FirstOrDefault();
        _isChangingInstance = wasChanging;

        // Manual notifications are needed because the backing field was set directly and
        // HasMultipleWebServiceInstances is computed.
        NotifyOfPropertyChange(nameof(SelectedWebServiceInstance));
        NotifyOfPropertyChange(nameof(HasMultipleWebServiceInstances));
    }

    /// <summary>
    /// Tests the new instance's credentials before replacing the global connection settings and
    /// ticket; a blank URL or a failed test reconnects to previousInstance instead. The finally
    /// block clears IsChangingInstance on every path, exceptions included, so the selector works
    /// again.
    /// </summary>
    private async Task TryChangeToInstanceAsync(WebServiceInstanceDTO newInstance, WebServiceInstanceDTO previousInstance)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(newInstance?.WebserviceURL))
            {
                await ReconnectToInstanceAsync(previousInstance);
                return;
            }

            // Every connection and proxy field is copied from the instance;
            // ReconnectToInstanceAsync builds the same object.
            var connectionSettings = new ConnectionSettings
            {
                WebserviceUrl = newInstance.WebserviceURL,
                Username = newInstance.Username,
                Password = newInstance.Password,
                WindowsAuthenification = newInstance.WindowsAuthenification,
                TrustCertificate = newInstance.TrustCertificate,
                CertificateHash = newInstance.CertificateHash,
                UseCustomProxy = newInstance.UseCustomProxy,
                ProxyAddress = newInstance.ProxyAddress,
                ProxyPort = newInstance.ProxyPort,
                ProxyUsername = newInstance.ProxyUsername,
                ProxyPassword = newInstance.ProxyPassword,
                BypassProxyOnLocal = newInstance.BypassProxyOnLocal
            };

            // On success, Item2 of the result data becomes the ticket below.
            var result = await _authenticationService.CanConnectToWebServiceWithCredentialsAsync(connectionSettings);

            if (!result.IsSuccess)
            {
                _messageManager.Show($"Verbindung zu '{newInstance.Name}' fehlgeschlagen:\n{result.Message}", Extensions.AssemblyExtensions.ProductName,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                await ReconnectToInstanceAsync(previousInstance);
                return;
            }

            // The global settings and ticket change only after a successful test, so a failed
            // switch leaves the current connection untouched until the rollback.
            ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance = connectionSettings;
            TicketManager.Ticket = result.Data.Item2;

            // Both the instance list and the older single BradefenAuthenticationDTO are saved.
            // SetWebserviceUrl and LoadWebServiceInstances still read the latter as a fallback.
            _instancesCollection.SetActiveInstance(newInstance.InstanceId);
            _localInformationStorageService.SaveLocalInformation(_instancesCollection);

            var authInfo = newInstance.ToBradefenAuthenticationDTO();
            _localInformationStorageService.SaveLocalInformation(authInfo);

            // Subscribers, including this class's WebServiceChanged handler, reload state for the
            // new connection; the list and selection are then rebuilt from _instancesCollection to
            // match the instance just made active.
            await IoC.Get<IEventAggregator>().PublishOnUIThreadAsync(new WebServiceChanged());
            WebServiceInstances = new ObservableCollection<WebServiceInstanceDTO>(_instancesCollection.Instances);
            _selectedWebServiceInstance = WebServiceInstances.FirstOrDefault(i =>
                i.InstanceId == newInstance.InstanceId);
            NotifyOfPropertyChange(nameof(SelectedWebServiceInstance));
            NotifyOfPropertyChange(nameof(HasMultipleWebServiceInstances));

            // Refreshes the label with the new instance's name, URL and service version.
            await SetWebserviceUrl();
        }
        finally
        {
            IsChangingInstance = false;
        }
    }

    /// <summary>
    /// Rolls back to an earlier instance; null returns without changes. The selection is restored
    /// and announced even if this test also fails, in which case the global settings and ticket
    /// stay as they were.
    /// </summary>
    private async Task ReconnectToInstanceAsync(WebServiceInstanceDTO instance)
    {
        if (instance == null)
            return;

        var connectionSettings = new ConnectionSettings
        {
            WebserviceUrl = instance.WebserviceURL,
            Username = instance.Username,
            Password = instance.Password,
            WindowsAuthenification = instance.WindowsAuthenification,
            TrustCertificate = instance.TrustCertificate,
            CertificateHash = instance.CertificateHash,
            UseCustomProxy = instance.UseCustomProxy,
            ProxyAddress = instance.ProxyAddress,
            ProxyPort = instance.ProxyPort,
            ProxyUsername = instance.ProxyUsername,
            ProxyPassword = instance.ProxyPassword,
            BypassProxyOnLocal = instance.BypassProxyOnLocal
        };

        var result = await _authenticationService.CanConnectToWebServiceWithCredentialsAsync(connectionSettings);
        if (result.IsSuccess)
        {
            ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance = connectionSettings;
            TicketManager.Ticket = result.Data.Item2;
        }

        _selectedWebServiceInstance = instance;
        NotifyOfPropertyChange(nameof(SelectedWebServiceInstance));
    }

    /// <summary>
    /// Leaves the selection unchanged if the direct now tab is missing or disabled, since the
    /// setter ignores null and disabled items.
    /// </summary>
    public void ChangeToDirectNow() => SelectedShell = NavigationItems.FirstOrDefault(x => x.TabType == ShellSelectedTab.DirectNow);

    private void OpenDownloads() => Process.Start("https://www.suite.example/download");

    private void OpenWiki() => Process.Start("https://www.suite.example/knowledgebase");

    /// <summary>
    /// With Windows login, the name comes from the connection settings or the OS account and
    /// two-factor is reported off without a server call. Otherwise the logged-in user's full name
    /// is fetched and its I3D is used to ask about two-factor; any failure or exception falls back
    /// to the OS user name with two-factor off.
    /// </summary>
    private async Task LoadUserInformation()
    {
        try
        {
            if (TicketManager.LoginKind == WebLoginType.WindowsBasedAuthentication)
            {
                CurrentUsername = ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance?.Username ?? Environment.UserName;
                IsTwoFactorEnabled = false;
                return;
            }

            var entityManagementService = IoC.Get<EntityManagementService>();
            var userResult = await entityManagementService.GetLoggedInUser();
            if (userResult.IsSuccess && userResult.Data != null)
            {
                CurrentUsername = userResult.Data.FullName ?? string.Empty;

                var twoFactorResult = await _authenticationService.IsUserUsingTwoFactorAuthentication(userResult.Data.I3D);
                IsTwoFactorEnabled = twoFactorResult.IsSuccess && twoFactorResult.Data;
            }
            else
            {
                CurrentUsername = Environment.UserName;
                IsTwoFactorEnabled = false;
            }
        }
        catch
        {
            CurrentUsername = Environment.UserName;
            IsTwoFactorEnabled = false;
        }
    }
    /// <summary>
    /// Runs whenever the conductor activates this view model; the compatibility check is awaited
    /// before the licence flag is set.
    /// </summary>
    protected override async Task OnActivateAsync(CancellationToken token)
    {
        await CheckIfWebserviceIsCompatible();
        CheckIfUpdateLicense();
    }

    private async Task CheckIfWebserviceIsCompatible()
    {
        // Without a connection there is nothing to compare, so the state is reported as
        // compatible.
        if (HasWebserviceConnection == false)
        {
            IsWebserviceCompatible = true;
            return;
        }

        // The version is fetched even for dev builds, which then skip the compatibility check.
        Result<string> result = await _authenticationService.GetWebServiceVersion();

        if (Features.IsDevBuild)
        {
            IsWebserviceCompatible = true;
            return;
        }

        Result compatibleResult = WebServiceConnectionHelper.CheckWebserviceVersionCompatibility(result.Data);
        IsWebserviceCompatible = compatibleResult.IsSuccess;
    }

    /// <summary>
    /// Mirrors the updater licence flag; called on activation and after a web service change so the
    /// property follows refreshed features.
    /// </summary>
    private void CheckIfUpdateLicense()
    {
        if (Features.BrimevanBradefenUpdaterLicense)
        {
            HasUpdateLicense = true;
            return;
        }

        HasUpdateLicense = false;
    }

    /// <summary>
    /// Set by TryCloseAsync so that WindowClosed does not raise OnClosing a second time when the
    /// window then closes.
    /// </summary>
    private bool _closed = false;
    public override async Task TryCloseAsync(bool? dialogResult = null)
    {
        _closed = true;
        // The base close always receives null; the caller's dialogResult reaches listeners only
        // through OnClosing, after the base close finishes.
        await base.TryCloseAsync(null);
        OnClosing?.Invoke(this, dialogResult);
    }

    /// <summary>
    /// If the window closes without TryCloseAsync having run, listeners get OnClosing with false.
    /// </summary>
    public void WindowClosed()
    {
        if (_closed)
            return;

        OnClosing?.Invoke(this, false);
    }

    public Task HandleAsync(AfterAuthentificationTicketChanged message, CancellationToken token)
    {
        // Any non-blank ticket marks the connection as present; a blank or null ticket marks it
        // absent.
        HasWebserviceConnection = string.IsNullOrWhiteSpace(message.AuthenticationTicket) == false;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Order matters: caches for rights, customers, licences, web rights and two services are
    /// cleared first, then licences, features and rights are reloaded from the new service, and
    /// only then come the compatibility check, title and navigation rebuild, since Initialize reads
    /// Features to decide which tabs exist.
    /// </summary>
    public async Task HandleAsync(WebServiceChanged message, CancellationToken token)
    {
        _userRightsService.ResetCacheForGetRightsFromCurrentUser();
        _customerService.ResetCacheForSearchCustomersWithAssetManagementEntrys();

        IoC.Get<IAuthenticationHandler>().RefreshLicenseCheck();
        await _licenceService.ClearCache();
        WebAccountService.WebRights = null;
        IoC.Get<IRMMAgentUpdateGroupService>().ClearCache();
        IoC.Get<IPortalDalrotiaOTCInformationService>().ClearCache();

        await _licenceService.LoadRelevantLicenses();
        await Features.RefreshFeatures();
        await _userRightsService.GetRightsFromCurrentUser();

        await CheckIfWebserviceIsCompatible();
        // These three tasks are again not awaited and may finish after the navigation rebuild
        // below.
        _ = SetWebserviceUrl();
        _ = CheckVersions();
        CheckIfUpdateLicense();
        LoadWebServiceInstances();
        RefreshDisplayName();
        _ = LoadUserInformation();
        // Rebuilds NavigationItems and the shells from the refreshed features and reselects the
        // tab from the stored state.
        Initialize(_state);
        RefreshNavigationItemsVisibility();
        // Runs after Initialize so that a selected shell whose flag was still set from before is
        // initialized again against the new connection.
        ResetShellsInitialization();
    }

    private void ResetShellsInitialization()
    {
        // Clearing every flag makes each shell reinitialize on its next selection.
        if (InventoryShell != null) InventoryShell.Initialized = false;
        if (MonitoringShell != null) MonitoringShell.Initialized = false;
        if (PatchShell != null) PatchShell.Initialized = false;
        if (SecurityShell != null) SecurityShell.Initialized = false;
        if (DirectNowShell != null) DirectNowShell.Initialized = false;

        if (_selectedShell != null && !_selectedShell.Initialized)
        {
            _selectedShell.Initialized = true;
            try
            {
                _selectedShell.Initialize(() => { _ = TryCloseAsync(true); });
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error("Shell konnte nicht aktiviert werden: " + ex.Message);
            }
        }
    }

    private void RefreshNavigationItemsVisibility()
    {
        foreach (var navigationItem in NavigationItems)
        {
            // Each item refreshes its module rights without being awaited; the collection
            // notification then prompts bindings to re-read the list.
            navigationItem.RefreshModuleRightsAsync();
        }
        NotifyOfPropertyChange(nameof(NavigationItems));
    }
}
