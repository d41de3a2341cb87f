/*
 * Backs a dashboard grid of customer-site devices together with a detail pane and a context menu
 * of device actions for the selected row. Initialize takes the device list, the restart jobs and
 * optional filters, then narrows the list by device class in LoadDevices and by last check result
 * in FilterDevices before binding it. Selecting a device starts three loads without waiting for
 * any of them: the check dashboard, the device tree record with its restart jobs, and the SupRemo
 * record. Most commands read SelectedDevice, _deviceTreeItem or _supRemoInformation, so they act
 * on whatever those loads have stored so far. Several CanExecute checks block on AsyncContext.Run
 * to ask the authentication handler for a right each time they are evaluated.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.Contracts.Bradefen.RMMAgent;
using DocuBoard.Contracts.PhyNet;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Services;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Util;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Device;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.NavigationTree.SupRemo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.SupRemo;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerSiteDeviceOverview.Controls
{
    /// <summary>
    /// Caliburn Screen for the device overview; Initialize must run before OnSelected, because that
    /// method calls the selection callback without a null check.
    /// </summary>
    public class CustomerSiteDeviceOverviewViewModel : Screen
    {
        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly IContextMenuHelper _contextMenuHelper;
        private readonly IPortalCveSecurityIssueService _cveSecurityIssueService;
        private readonly IMessageManager _messageManager;
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly IMonJobService _monJobService;
        private readonly IAssetManagementMonScriptService _monScriptService;
        private readonly IReportManager _reportManager;
        private readonly IRMMAgentTasksService _rmmAgentTaskService;
        private readonly IAssetManagementServerService _serverService;
        private readonly ISupRemoService _supRemoService;
        private readonly IUserRightsService _userRightsService;
        private readonly IPhyNetService _phyNetService;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Device list after the device-class filters; FilterDevices rebuilds CustomerSiteDevices
        /// from it whenever the check-result filter is applied.
        /// </summary>
        private List<CustomerSiteDeviceOverviewDTO> _allCustomerSiteDevices;
        /// <summary>
        /// Replaced on each device selection, so cancelling it stops the check dashboard load
        /// started for the device selected before.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// A null filter means every device in _allCustomerSiteDevices is shown.
        /// </summary>
        private List<MonCheckResult> _checkResultFilter;
        private ObservableCollection<CustomerSiteDeviceOverviewDTO> _customerSiteDevices;
        private MonDeviceDashboardViewModel _deviceChecksViewModel;
        /// <summary>
        /// Tree record of the selected device, filled in later by LoadDeviceTreeItem; until that
        /// finishes, commands that use its I3D still get the previously selected device, or null.
        /// </summary>
        private AssetManagementDeviceTreeInformationDTO _deviceTreeItem;
        /// <summary>
        /// Computed once in the constructor from a right and the SupRemo feature flag, and used as
        /// the gate for installing the SupRemo agent.
        /// </summary>
        private bool _hasSupRemoChangePwRight;
        private readonly ILicenceService _licenceService;
        private MenuItemViewModel _linuxScriptContextMenu;
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IJobScriptParameterService _jobScriptParameterService;
        private MonSettingDTO _monSetting;
        /// <summary>
        /// Callback set by Initialize and called with each newly selected device.
        /// </summary>
        private Action<CustomerSiteDeviceOverviewDTO> _passSelectedDevice;
        private DateTime _refreshDate;
        /// <summary>
        /// Holds the restart jobs passed to Initialize for all devices; LoadDeviceTreeItem replaces
        /// it with the SystemRestart jobs of the selected device only.
        /// </summary>
        private List<MonJobDTO> _restartJobs;
        private CustomerSiteDeviceOverviewDTO _selectedDevice;
        /// <summary>
        /// Set while LoadDeviceTreeItem runs; StartDirectNowSession polls it before it uses
        /// _deviceTreeItem.
        /// </summary>
        private bool _stillLoadingDeviceTreeItem;
        private SupRemoInformationDTO _supRemoInformation;
        /// <summary>
        /// Reload callback supplied by Initialize, called after a comment, site or customer change
        /// is confirmed.
        /// </summary>
        private Action _triggerReload;
        private MenuItemViewModel _windowsScriptContextMenu;
        public EventHandler OnDeactivate;
        public EventHandler OnRefresh;
        public EventHandler SaveLayout;

        /// <summary>
        /// Parsed once per instance; Guid.Parse throws a FormatException when the adapter value is
        /// not a valid GUID.
        /// </summary>
        private readonly Guid ApplicationId = Guid.Parse(Adapters.ApplicationIdAdapter.ApplicationId);

        private TeamviewerSettings _connectivitySettings;

        public CustomerSiteDeviceOverviewViewModel(IAssetManagementServerService serverService,
            ISupRemoService supRemoService,
            IMessageManager messageManager, IWindowManager windowManager, IUserRightsService userRightsService,
            IPhyNetService phyNetService, IMonJobService monJobService, IAssetManagementMonScriptService monScriptService,
            IMonitoringCheckService monitoringCheckService, IAuthenticationHandler authenticationHandler,
            IRMMAgentTasksService rmmAgentTaskService, IReportManager reportManager, IPortalCveSecurityIssueService cveSecurityIssueService,
            ILocalInformationStorageService localInformationStorageService, ILicenceService licenceService,
            IContextMenuHelper contextMenuHelper, IJobScriptParameterService jobScriptParameterService)
        {
            RefreshDate = DateTime.Now;
            _serverService = serverService;
            _supRemoService = supRemoService;
            _messageManager = messageManager;
            _windowManager = windowManager;
            _userRightsService = userRightsService;
            _phyNetService = phyNetService;
            _monJobService = monJobService;
            _monScriptService = monScriptService;
            _monitoringCheckService = monitoringCheckService;
            _authenticationHandler = authenticationHandler;
            _rmmAgentTaskService = rmmAgentTaskService;
            _reportManager = reportManager;
            _cveSecurityIssueService = cveSecurityIssueService;
            _contextMenuHelper = contextMenuHelper;
            _licenceService = licenceService;
            _localInformationStorageService = localInformationStorageService;
            _jobScriptParameterService = jobScriptParameterService;
            // Uses the stored connectivity settings if any were saved, otherwise defaults with
            // both SupRemo and TeamViewer turned off.
            ConnectivitySettings = _localInformationStorageService.LoadLocalInformation<TeamviewerSettings>() ?? new()
            {
                Supremo = false,
                Teamviewer = false
                
            };

            // Forwards to whichever device dashboard exists when the event is raised; before the
            // first selection the null checks make it do nothing.
            SaveLayout += (sender, args) => { DeviceChecksViewModel?.SaveLayoutEvent?.Invoke(sender, args); };
            // Commands must exist before the view binds; a few rights are read here once and do
            // not change while the instance lives.
            InitCommands();
            LoadRights();
            // Starts empty so LoadDeviceTreeItem and CanAbortRestartScheduling have a list to work
            // on even before Initialize supplies one.
            _restartJobs = new List<MonJobDTO>();
        }

        public string LayoutKey { get; set; }

        public ObservableCollection<CustomerSiteDeviceOverviewDTO> CustomerSiteDevices
        {
            get => _customerSiteDevices;
            set => Set(ref _customerSiteDevices, value);
        }

        public int OfflineThresholdTime { get; set; }

        public CustomerSiteDeviceOverviewDTO SelectedDevice
        {
            get => _selectedDevice;
            set
            {
                // Selecting the same device again does not reload its details.
                if (Equals(value, _selectedDevice))
                {
                    return;
                }

                _selectedDevice = value;

                // A null selection stores the field but raises no change notification and starts
                // no loads.
                if (_selectedDevice == null)
                {
                    return;
                }

                NotifyOfPropertyChange(() => SelectedDevice);

                // The dashboard is switched first, then both loaders start without being awaited,
                // so the callback below runs before _deviceTreeItem and _supRemoInformation are
                // updated.
                ShowMonDeviceDashboardView(SelectedDevice.DeviceI3D, SelectedDevice.CustomerI3D,
                    SelectedDevice.DeviceName,
                    SelectedDevice.DeviceClass);
                LoadDeviceTreeItem().Forget();
                LoadSupRemoInformationForDevice().Forget();
                _passSelectedDevice?.Invoke(value);
            }
        }

        public ICommand StartTeamviewerSessionCommand { get; set; }

        public ICommand StartSupremoSessionCommand { get; set; }

        public ICommand StartDirectNowSessionCommand { get; set; }

        public ICommand StartDirectNowPlusSessionCommand { get; set; }

        public ICommand FastInventoryCommand { get; set; }

        public ICommand OpenLastContactCheckResultsCommand { get; set; }

        public ICommand SelectSiteCommand { get; set; }

        public ICommand SelectNewCustomerCommand { get; set; }

        public ICommand OpenRestartPanelCommand { get; set; }
        public ICommand AbortRestartSchedulingCommand { get; set; }

        public ICommand SetDeviceForImmediateExecutionCommand { get; set; }

        public ICommand ActivateServiceModeCommand { get; set; }

        public ICommand InstallSupRemoRemoteAgentCommand { get; set; }

        public ICommand RepairSupRemoControlCommand { get; set; }
        public ICommand CreateMultipleSupRemoConfigsCommand { get; set; }

        public ICommand UninstallGDataCommand { get; set; }

        public ICommand UninstallBitdefenderCommand { get; set; }

        public ICommand DeactivateGDataPolicyCommand { get; set; }

        public ICommand SetOkResultCommand { get; set; }

        public ICommand DeleteCheckResultsCommand { get; set; }

        public ICommand CleanOldCheckResultsCommand { get; set; }

        public ICommand EditCommentCommand { get; set; }

        public ICommand ExportToExcelCommand { get; set; }

        public ICommand DeleteDeviceCommand { get; set; }

        public ICommand CreateReportCommand { get; set; }

        public ICommand AnalyseDeviceCommand { get; set; }

        public ICommand ConnectRdpCommand { get; set; }

        public ICommand UploadDriverCommand { get; set; }
        public ICommand DownloadDriverCommand { get; set; }

        public MonDeviceDashboardViewModel DeviceChecksViewModel
        {
            get => _deviceChecksViewModel;
            set => Set(ref _deviceChecksViewModel, value);
        }

        /// <summary>
        /// Chosen each time the property is read: Windows and Workstation devices get the
        /// PowerShell menu, every other class gets the shell menu.
        /// </summary>
        public MenuItemViewModel ScriptContextMenu => SelectedDeviceIsWindows() ? _windowsScriptContextMenu : _linuxScriptContextMenu;
        
        public DateTime RefreshDate
        {
            get => _refreshDate;
            set
            {
                _refreshDate = value;
                NotifyOfPropertyChange(() => RefreshDate);
            }
        }

        public TeamviewerSettings ConnectivitySettings
        {
            get => _connectivitySettings;
            set => Set(ref _connectivitySettings, value);
        }

        public void OnSelected()
        {
            _passSelectedDevice.Invoke(SelectedDevice);
        }

        /// <summary>
        /// Rebuilds the list from fresh data while keeping the current selection where possible;
        /// licences are loaded first so the commands can see them.
        /// </summary>
        public async Task Initialize(string deviceClass, Action<CustomerSiteDeviceOverviewDTO> passSelectedDevice,
            Action triggerReload, int offlineThresholdTime, List<MonScriptCategoryDTO> scriptCategoryDtos,
            List<CustomerSiteDeviceOverviewDTO> devices, string layoutKey, List<MonJobDTO> restartJobs,
            List<MonCheckResult> checkResultFilter = null, MonSettingDTO monSettingDto = null,
            List<string> deviceClassFilter = null)
        {
            await _licenceService.LoadRelevantLicenses();
            RefreshDate = DateTime.Now;
            // Keeps the I3D of the current selection so the same device can be selected again
            // after the list is rebuilt.
            var selectedDeviceI3D = SelectedDevice?.I3D;
            _checkResultFilter = checkResultFilter;
            _passSelectedDevice = passSelectedDevice;
            _monSetting = monSettingDto;
            _triggerReload = triggerReload;
            // Must be assigned before LoadDevices, which marks scheduled reboots from this list.
            _restartJobs = restartJobs;
            OfflineThresholdTime = offlineThresholdTime;
            LayoutKey = layoutKey;
            LoadDevices(deviceClass, devices, deviceClassFilter);

            // Looks up the device by I3D in the new list; if it is gone the selection becomes
            // null, and if it is found the setter reloads its details unless Equals treats it as
            // the current object.
            SelectedDevice = CustomerSiteDevices?.FirstOrDefault(x => x.I3D == selectedDeviceI3D);
            // Both menus are rebuilt from the same categories; ScriptContextMenu picks one per
            // device at read time.
            GenerateScriptContextMenuWindows(scriptCategoryDtos);
            GenerateScriptContextMenuLinux(scriptCategoryDtos);
            OnRefresh?.Invoke(this, null);
        }

        protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
        {
            // Notifies listeners before Caliburn finishes deactivating the screen.
            OnDeactivate?.Invoke(this, EventArgs.Empty);
            return base.OnDeactivateAsync(close, cancellationToken);
        }

        /// <summary>
        /// DirectNow and antivirus rights are read once here and captured in closures; the SupRemo,
        /// site and multi-config checks ask for their right again each time CanExecute runs,
        /// blocking the UI thread on AsyncContext.Run.
        /// </summary>
        private void InitCommands()
        {
            StartSupremoSessionCommand = new AsyncCommand(StartSupremoSession, CanStartSupRemoSession);
            
            StartTeamviewerSessionCommand = new DelegateCommand(StartTeamviewerSession, CanStartTeamviewerSession);

            // The false argument is also used by the other CanExecute checks, while
            // StartDirectNowSession passes true together with a message.
            var directNowRight = AsyncContext.Run(() => _authenticationHandler.HasRight(20800064, false))
                .IsSuccess;
            StartDirectNowSessionCommand =
                new AsyncCommand(StartDirectNowSession, () => CanStartDirectNowSession(directNowRight));
            StartDirectNowPlusSessionCommand = new AsyncCommand(DirectNowPlusSession);
            FastInventoryCommand = new DelegateCommand(FastInventory, CanFastInventory);
            OpenLastContactCheckResultsCommand = new AsyncCommand(OpenLastContactCheckResults);
            SelectSiteCommand = new AsyncCommand(SelectSite, CanSelectSite);
            SelectNewCustomerCommand = new AsyncCommand(SelectNewCustomer);
            OpenRestartPanelCommand = new AsyncCommand(OpenRestartPanel);
            AbortRestartSchedulingCommand = new AsyncCommand(DoAbortRestart, CanAbortRestartScheduling);
            SetDeviceForImmediateExecutionCommand = new AsyncCommand(SetDeviceForImmediateExecution);
            ActivateServiceModeCommand = new AsyncCommand(ActivateServiceMode);
            InstallSupRemoRemoteAgentCommand = new AsyncCommand(InstallSupRemoRemoteAgent,CanInstallSupRemo);
            RepairSupRemoControlCommand = new DelegateCommand(RepairSupRemoControl,CanRepairSupRemo);
            // Available only when the SupRemo feature is on and the right check succeeds; it does
            // not depend on the selected device.
            CreateMultipleSupRemoConfigsCommand = new DelegateCommand(CreateMultipleSupRemoConfigs,()=>Features.SupRemo && AsyncContext.Run(()=>_authenticationHandler.HasRight(20800087, false)).IsSuccess);

            UninstallGDataCommand = new DelegateCommand(AddUninstallGDataJob,SelectedDeviceIsWindows);
            DeactivateGDataPolicyCommand = new AsyncCommand(DeactivateGDataPolicy, SelectedDeviceIsWindows);
            var antivirusRight = AsyncContext.Run(() => _authenticationHandler.HasRight(Rights.AntipirusManagmentUpdateAndScanTokens, false))
                .IsSuccess;
            UninstallBitdefenderCommand = new DelegateCommand(AddUninstallBitdefenderJob, () => Features.BitdefenderAPI && antivirusRight);
            SetOkResultCommand = new AsyncCommand(AddOk);

            DeleteCheckResultsCommand = new AsyncCommand(DeleteCheckResults);
            CleanOldCheckResultsCommand = new DelegateCommand(CleanOldCheckResults);
            EditCommentCommand = new AsyncCommand(EditComment);

            DeleteDeviceCommand = new AsyncCommand(DeleteDeviceSync, IsNotWebLogin);
            CreateReportCommand = new AsyncCommand(CreateReport);
            ConnectRdpCommand = new DelegateCommand(ConnectRdp, CanConnectRdp);
        }


        /// <summary>
        /// Exact string comparison, unlike IsWorkstation, which ignores case.
        /// </summary>
        private bool SelectedDeviceIsWindows()
        {
            return SelectedDevice?.DeviceClass == Enums.Cpuplugintype.Windows ||
                   SelectedDevice?.DeviceClass == Enums.Cpuplugintype.Workstation;
        }

        /// <summary>
        /// Loads the SupRemo record for the selected device; on failure it shows an error, logs it
        /// and leaves the previous _supRemoInformation in place.
        /// </summary>
        private async Task LoadSupRemoInformationForDevice()
        {
            var supRemoInformationResult = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter()
            {
                DeviceI3Ds = SelectedDevice.DeviceI3D.ObjectToList()
            });
            if (!supRemoInformationResult.IsSuccess)
            {
                _messageManager.ShowError(LocalizedStrings.MonDeviceTreeItemViewModel_StartRemoteControlSession_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan,
                    LocalizedStrings.MonDeviceTreeItemViewModel_Soft_Error,
                    image: System.Windows.MessageBoxImage.Stop);
                DocuBoardLogging.DocuBoardBllLogger.Error("StartSupremoSession");
                return;
            }
            // Stores the first record, or null when none comes back, which makes CanRepairSupRemo
            // false.
            _supRemoInformation = supRemoInformationResult.Data?.FirstOrDefault();
        }

        private void LoadRights()
        {
            _hasSupRemoChangePwRight = AsyncContext.Run(() => _authenticationHandler.HasRight(20800060, false))
                .IsSuccess && Features.SupRemo;
        }

        /// <summary>
        /// Loads the tree record and the active restart jobs of the selected device, one after the
        /// other.
        /// </summary>
        private async Task LoadDeviceTreeItem()
        {
            // Clears the restart jobs of the old device at once, so CanAbortRestartScheduling is
            // false while the new ones load.
            _restartJobs.Clear();
            _stillLoadingDeviceTreeItem = true;

            var assetManagementDevicesResult = await _serverService.GetAssetManagementDeviceTreeInformation(
                new AssetManagementDeviceTreeInformationFilter
                {
                    I3Ds = SelectedDevice.DeviceI3D.ObjectToList()
                });

            // Exactly one record is required; an error result, no record or several records all
            // show the message and stop.
            if (assetManagementDevicesResult.IsError ||
                assetManagementDevicesResult.Data.Count !=
                1)
            {
                _messageManager.ShowError(LocalizedStrings.CustomerSiteDeviceOverviewViewModel_LoadDeviceTreeItem_Konnte_Geräteinformation_nicht_laden_ +
                                          assetManagementDevicesResult.Message,
                    LocalizedStrings.MonDeviceTreeItemViewModel_Soft_Error,
                    image: System.Windows.MessageBoxImage.Stop);
                return;
            }

            _deviceTreeItem = assetManagementDevicesResult.Data.FirstOrDefault();

            var jobsResult = await _monJobService.GetMonJobs(new MonJobFilter
            {
                DeviceI3Ds = _deviceTreeItem.I3D.ObjectToList(),
                OnlyActivatedJobs = true,
                LoadDeviceJobs = true
            });
            // Keeps only this device's SystemRestart jobs; EmptyIfNull turns a null job result
            // into an empty list.
            _restartJobs = jobsResult.EmptyIfNull().Where(x =>
                x.DeviceI3D == _deviceTreeItem.I3D && x.JobType == MonJobType.SystemRestart).ToList();
            _stillLoadingDeviceTreeItem = false;
        }

        /// <summary>
        /// Needs the right captured in InitCommands, a selected device with an agent, and a recent
        /// contact.
        /// </summary>
        private bool CanStartDirectNowSession(bool directNowRight)
        {
            if (directNowRight &&
                SelectedDevice != null && SelectedDevice.HasAgent)
            {
                return GetOnlineState(SelectedDevice.LastContact ?? DateTime.MinValue);
            }

            return false;
        }

        /// <summary>
        /// Online means the last contact plus the threshold is still in the future: with a
        /// threshold of 15, a contact at 10:00 counts as online at 10:14 and offline at 10:16. A
        /// missing contact maps to DateTime.MinValue, which always counts as offline.
        /// </summary>
        private bool GetOnlineState(DateTime lastContact)
        {
            return lastContact.AddMinutes(OfflineThresholdTime) > DateTime.Now;
        }

        /// <summary>
        /// Checks the right again, this time passing true and a message, before opening the
        /// realtime shell window.
        /// </summary>
        private async Task StartDirectNowSession()
        {
            var directNowRight =
                (await _authenticationHandler.HasRight(20800064, true, LocalizedStrings.MonDeviceTreeItemViewModel_StartDirectNowSession__Direct_Now_Verbindung__is__wird_geoeffnet));
            if (!directNowRight.IsSuccess)
            {
                return;
            }

            // Polls every 50 ms until LoadDeviceTreeItem has finished, so the window gets the tree
            // record of the current device.
            while (_stillLoadingDeviceTreeItem)
            {
                await Task.Delay(50);
            }

            var viewModel = IoC.Get<DirectNowShellConnectionViewModel>();
            var connectionStringDevice = ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance.RealTimeBaseUrl;
            // Starts connecting without waiting, so the window opens at once while the connection
            // is being built.
            viewModel.Initialize(_deviceTreeItem, connectionStringDevice, TicketManager.Ticket).Forget();

            var windowSettings = WindowSettings.WithSize(1280, 768, 400, 300);
            await _windowManager.ShowWindowAsync(viewModel, null, windowSettings);
        }

        private async Task DirectNowPlusSession()
        {
            var currentDevice = SelectedDevice.DeviceI3D;
            var result = await _phyNetService.DirectNowPlusConnectionRequest(currentDevice);

            // A null result or empty data means no connection is available; the service message,
            // if any, is added to the error.
            if (string.IsNullOrEmpty(result?.Data))
            {
                _messageManager.ShowError(LocalizedStrings.MonDeviceTreeItemViewModel_StartDirectNowPlusSession_Es_konnte_leider_keine_Verbindung_geöffnet_werden_ + result?.Message,
                    LocalizedStrings.MonDeviceTreeItemViewModel_Soft_Error, MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                return;
            }

            try
            {
                // The catch below reports any failure to launch the URI with the exception
                // message.
                var url = "ssh://" + result.Data;
                Process.Start(url);
            }
            catch (Exception ex)
            {
                _messageManager.ShowError(LocalizedStrings.MonDeviceTreeItemViewModel_StartDirectNowPlusSession_Es_konnte_leider_keine_Verbindung_geöffnet_werden_ + ex.Message,
                    LocalizedStrings.MonDeviceTreeItemViewModel_Soft_Error, MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
            }
        }

        private void FastInventory()
        {
            _contextMenuHelper.FastInventory(_deviceTreeItem);
        }

        /// <summary>
        /// The threshold comes from the monitoring settings and is 10 minutes when none are given:
        /// a contact at 9:55 allows inventory until just before 10:05.
        /// </summary>
        private bool CanFastInventory()
        {
            var lastContact = SelectedDevice?.LastContact;
            if (lastContact == null)
            {
                return false;
            }

            var contactErrorMinutes = _monSetting?.LastContactError ?? 10;
            return lastContact.Value.AddMinutes(contactErrorMinutes) > DateTime.Now;
        }

        /// <summary>
        /// Device deletion is hidden for web logins.
        /// </summary>
        private bool IsNotWebLogin()
        {
            return TicketManager.LoginKind != WebLoginType.Web;
        }

        /// <summary>
        /// RDP is offered for every device class except Dataprotect, Winsys and Secufo.
        /// </summary>
        private bool CanConnectRdp()
        {
            return SelectedDevice != null && SelectedDevice.DeviceClass != Enums.Cpuplugintype.Dataprotect &&
                   SelectedDevice.DeviceClass != Enums.Cpuplugintype.Winsys &&
                   SelectedDevice.DeviceClass != Enums.Cpuplugintype.Secufo;
        }

        /// <summary>
        /// Compares the class without regard to case.
        /// </summary>
        private bool IsWorkstation()
        {
            return SelectedDevice != null &&
                            SelectedDevice.DeviceClass.Equals(Enums.Cpuplugintype.Workstation, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Loads all NoContact checks and opens the result details dialog for the selected device,
        /// limited to those checks.
        /// </summary>
        private async Task OpenLastContactCheckResults()
        {
            var missingContactResult =
                await _monitoringCheckService.GetMonChecks(new MonCheckFilter
                {
                    CheckTypes = MonCheckType.NoContact.ObjectToList()
                });
            // Copies the selected row into a dashboard DTO, so the dialog works on a snapshot and
            // not on the grid item.
            var viewModel =
                new DeviceCheckResultsDetailsViewModel(new MonitoringDeviceDashboardDTO
                    {
                        DeviceI3D = SelectedDevice.DeviceI3D,
                        DeviceName = SelectedDevice.DeviceName,
                        CustomerName = SelectedDevice.CustomerName,
                        DeviceClass = SelectedDevice.DeviceClass,
                        LastContact = SelectedDevice.LastContact,
                        CustomerSiteI3D = SelectedDevice.CustomerSiteI3D,
                        CustomerSiteName = SelectedDevice.CustomerSiteName,
                        CustomerI3D = SelectedDevice.CustomerI3D
                    }, SelectedDevice.CustomerI3D,
                    missingContactResult.Data.Select(x => new CheckWithResult
                    {
                        CheckI3D = x.I3D,
                        CheckType = x.CheckType
                    })
                        .ToList(),
                    MonitoringStrings.MonitoringControlViewModel_LoadRows_Keine_Kontakt, true);
            var windowSettings = WindowSettings.WithSize(1200, 900, 1200, 900);
            await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);
        }

        /// <summary>
        /// Requires a selection, the SupRemo right and an installed SupRemo client; the right is
        /// looked up on each evaluation.
        /// </summary>
        private bool CanStartSupRemoSession()
        {
            return SelectedDevice != null &&
                   AsyncContext.Run(() => _authenticationHandler.HasRight(20800059, false))
                       .IsSuccess && SelectedDevice.SupRemoInstalled;
        }

        private void StartTeamviewerSession()
        {
            _contextMenuHelper.StartTeamviewerSession(SelectedDevice.TeamviewerClientId);
        }

        /// <summary>
        /// Public so the view can ask too; the helper decides from the TeamViewer client id.
        /// </summary>
        public bool CanStartTeamviewerSession()
        {
            return SelectedDevice != null &&
                   _contextMenuHelper.CanStartTeamviewerSession(SelectedDevice.TeamviewerClientId);
        }

        /// <summary>
        /// Both lookups only serve as a gate: if either fails the session is silently not started.
        /// </summary>
        private async Task StartSupremoSession()
        {
            var supRemoConfig = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter
            {
                DeviceI3Ds = SelectedDevice.DeviceI3D.ObjectToList()
            });
            var rcSettings = await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter());

            if (!supRemoConfig.IsSuccess || !rcSettings.IsSuccess)
            {
                return;
            }

            var supRemoRemoteControlHelper = new SupRemoRemoteControlHelper(_supRemoService, _messageManager);
            // The helper reads the SupRemo data again itself; the session start is not awaited.
            supRemoRemoteControlHelper.StartSupRemoRemoteSessionAsync(SelectedDevice.DeviceI3D).Forget();
        }

        /// <summary>
        /// This action and the ones below act on the tree record, so they depend on
        /// LoadDeviceTreeItem having finished for the current device.
        /// </summary>
        private void AddUninstallGDataJob()
        {
            _contextMenuHelper.AddUninstallGDataJob(_deviceTreeItem.I3D);
        }

        private void AddUninstallBitdefenderJob()
        {
            _contextMenuHelper.AddUninstallBitdefenderJob(_deviceTreeItem.I3D);
        }

        private async Task DeactivateGDataPolicy()
        {
            await _contextMenuHelper.DeactivateGDataPolicy(_deviceTreeItem.I3D);
        }

        private async Task AddOk()
        {
            await _contextMenuHelper.AddOk(_deviceTreeItem.I3D);
        }

        /// <summary>
        /// Opens the set-OK dialog for a single check, device and bundle triple.
        /// </summary>
        private async Task SaveOkResult(int checkI3D, int deviceI3D, int? bundleI3D)
        {
            var okResultViewModel = IoC.Get<SetCheckOkResultViewModel>();
            okResultViewModel.Initialize(new List<(int check, int device, int? bundle)>
                { (checkI3D, deviceI3D, bundleI3D) });

            var windowSettings = WindowSettings.WithSize(550, 400, 400, 300);
            await _windowManager.ShowDialogAsync(okResultViewModel, settings: windowSettings);
        }

        private async Task DeleteCheckResults()
        {
            await _contextMenuHelper.DeleteCheckResults(_deviceTreeItem.I3D);
        }

        private void CleanOldCheckResults()
        {
            _contextMenuHelper.CleanOldCheckResults(_deviceTreeItem.I3D);
        }
        /// <summary>
        /// Opens the comment editor for the device row; only a dialog result of true reloads the
        /// parent and refreshes all bindings.
        /// </summary>
        private async Task EditComment()
        {
            var viewModel = new CustomCommentTreeItemViewModel(_serverService, SelectedDevice.CustomerI3D,
                SelectedDevice.I3D, BradefenObjectKindNumeric.DeviceComment, true);

            if (await _windowManager.ShowDialogAsync(viewModel, settings: WindowSettings.WithSize(600, 450)) == true)
            {
                _triggerReload?.Invoke();
                Refresh();
            }
        }

        /// <summary>
        /// Starts the deletion without awaiting it and returns a completed task, so the command
        /// ends at once.
        /// </summary>
        private Task DeleteDeviceSync()
        {
            _contextMenuHelper.DeleteDevice(_deviceTreeItem.I3D).Forget();
            return Task.CompletedTask;
        }

      
        /// <summary>
        /// Builds a report for the customer of the selected device; the parameter lambda reads
        /// SelectedDevice only when the report manager calls it.
        /// </summary>
        private async Task CreateReport()
        {
            var customer = new CustomerPreviewDTO
            {
                I3D = SelectedDevice.CustomerI3D
            };

            await _reportManager.CreateAndShowReport(customer,
                parameters => { parameters.DeviceI3D = SelectedDevice.DeviceI3D; }, ReportGroupFilter.Device);
        }

        private void ConnectRdp()
        {
            _contextMenuHelper.ConnectRdp(SelectedDevice.DeviceName);
        }

        /// <summary>
        /// Height is 80 plus 18 for each check after the first: 3 checks give 80 + 2 × 18 = 116,
        /// while 0 or 1 checks give 80.
        /// </summary>
        public int SetHeight(List<CheckWithResult> checks)
        {
            var actualHeight = 80;

            for (var i = 1; i < checks.Count; i++)
            {
                actualHeight += 18;
            }

            return actualHeight;
        }

        /// <summary>
        /// One dashboard instance is created on the first selection and then reused, reinitialised
        /// for each device.
        /// </summary>
        private void ShowMonDeviceDashboardView(int selectedDeviceDeviceI3D, int siteCustomerI3D,
            string selectedDeviceDeviceName, string deviceClass)
        {
            // Tells the current dashboard it is leaving its device before it is loaded with the
            // next one.
            DeviceChecksViewModel?.OnDeactivate?.Invoke(this, EventArgs.Empty);
            DeviceChecksViewModel ??= IoC.Get<MonDeviceDashboardViewModel>();

            // Cancels the previous load so results for the old device cannot arrive after the new
            // load has started.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
            DeviceChecksViewModel.Initialize(selectedDeviceDeviceI3D, siteCustomerI3D, selectedDeviceDeviceName,
                deviceClass, _cancellationTokenSource.Token).Forget();
            NotifyOfPropertyChange(() => DeviceChecksViewModel);
        }

        /// <summary>
        /// A blank deviceClass keeps every device; "Windows" keeps Windows and Winsys; any other
        /// value keeps Workstation and Dataprotect. For example, a list of Windows, Winsys and
        /// Workstation devices with deviceClass "Windows" keeps the first two.
        /// </summary>
        private void LoadDevices(string deviceClass, List<CustomerSiteDeviceOverviewDTO> devices,
            List<string> deviceClassFilter = null)
        {
            // Empties the list object kept from the previous call before a new one is assigned.
            _allCustomerSiteDevices?.Clear();
            _allCustomerSiteDevices = string.IsNullOrWhiteSpace(deviceClass)
                ? devices : devices.Where(x => deviceClass == Enums.Cpuplugintype.Windows ? 
                    (x.DeviceClass == Enums.Cpuplugintype.Windows || x.DeviceClass == Enums.Cpuplugintype.Winsys) :
                    (x.DeviceClass == Enums.Cpuplugintype.Workstation || x.DeviceClass == Enums.Cpuplugintype.Dataprotect)).ToList();

            // The optional class list narrows the result further; null or empty means no extra
            // filtering.
            if (deviceClassFilter != null && deviceClassFilter.Any())
            {
                _allCustomerSiteDevices =
                    _allCustomerSiteDevices.Where(x => deviceClassFilter.Contains(x.DeviceClass)).ToList();
            }

            // Marks each device that has a restart job as scheduled, using the first matching
            // job's start time; devices without a job keep their current reboot state.
            foreach (var customerSiteDevice in _allCustomerSiteDevices)
            {
                var scheduledJob =
                    _restartJobs.FirstOrDefault(x => x.DeviceI3D == customerSiteDevice.DeviceI3D);
                if (scheduledJob == null)
                {
                    continue;
                }

                customerSiteDevice.RebootState = DeviceRebootState.Scheduled;
                customerSiteDevice.ScheduledRebootDateTime = scheduledJob.TimingSetting.StartTime;
            }

            FilterDevices();
        }

        /// <summary>
        /// Devices with no last check result are compared using the enum's default value, so they
        /// pass only if the filter contains it.
        /// </summary>
        private void FilterDevices()
        {
            // Empties the collection being replaced before the new one is assigned.
            CustomerSiteDevices?.Clear();
            CustomerSiteDevices = _checkResultFilter == null
                ? _allCustomerSiteDevices.ToObservableCollection()
                : _allCustomerSiteDevices.Where(x => _checkResultFilter.Contains(x.LastCheckResult.GetValueOrDefault())).ToObservableCollection();
        }

        private void CreateMultipleSupRemoConfigs()
        {
            _contextMenuHelper.CreateMultipleSupRemoConfigs();
        }

        /// <summary>
        /// Repair is offered only for Windows or Workstation devices whose loaded SupRemo record
        /// says the client is installed.
        /// </summary>
        private bool CanRepairSupRemo() => (_supRemoInformation?.Installed ?? false) && SelectedDeviceIsWindows();
        private void RepairSupRemoControl()
        {
            _contextMenuHelper.RepairSupRemoControl(_deviceTreeItem, _supRemoInformation);
        }

        /// <summary>
        /// After a confirmed site change the parent reloads and all bindings refresh.
        /// </summary>
        private async Task SelectSite()
        {
            if (await _contextMenuHelper.SelectSite(_deviceTreeItem) == true)
            {
                _triggerReload?.Invoke();
                Refresh();
            }
        }

        /// <summary>
        /// The right is looked up again on every CanExecute evaluation.
        /// </summary>
        private bool CanSelectSite()
        {
            return AsyncContext.Run(() => _authenticationHandler.HasRight(25010001, false)).IsSuccess;
        }

        private async Task SelectNewCustomer()
        {
            if (await _contextMenuHelper.SelectNewCustomer(_deviceTreeItem) == true)
            {
                _triggerReload?.Invoke();
                Refresh(); 
            }
        }

        private async Task OpenRestartPanel()
        {
            await _contextMenuHelper.OpenRestartPanelAsync(_deviceTreeItem.I3D);
        }
        private async Task DoAbortRestart()
        {
            await _contextMenuHelper.DoAbortRestart(_deviceTreeItem.I3D);
        }
        /// <summary>
        /// True when any loaded restart job starts after midnight today, so a job set for 08:00
        /// today still counts even after 08:00 has passed.
        /// </summary>
        private bool CanAbortRestartScheduling()
        {
            return _restartJobs.EmptyIfNull().Any(job => job.TimingSetting != null && job.TimingSetting.StartTime > DateTime.Now.Date);
        }

        /// <summary>
        /// Resolves the check service from IoC at call time and queues the selected device for an
        /// immediate check run.
        /// </summary>
        private async Task SetDeviceForImmediateExecution()
        {
            await IoC.Get<IMonitoringCheckService>().AddMonitoringDevicesForImmediateCheckExecution(SelectedDevice.DeviceI3D.ObjectToList());
        }

        private async Task ActivateServiceMode()
        {
            await _contextMenuHelper.ActivateServiceModeAsync(_deviceTreeItem);
        }
        
        /// <summary>
        /// Without a selection it shows an error and logs it; otherwise it installs the agent for
        /// the device and its customer.
        /// </summary>
        private async Task InstallSupRemoRemoteAgent()
        {
            if (SelectedDevice == null)
            {
                _messageManager.ShowError(LocalizedStrings.WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan,
                    LocalizedStrings.MonDeviceTreeItemViewModel_Soft_Error,
                    image: System.Windows.MessageBoxImage.Stop);
                DocuBoardLogging.DocuBoardBllLogger.Error($"InstallSupRemoRemoteAgent");
                return;
            }
            await _contextMenuHelper.InstallSupRemoRemoteAgent(SelectedDevice.DeviceI3D, SelectedDevice.CustomerI3D);
        }

        /// <summary>
        /// The right was read once in LoadRights, and the device must be Windows or Workstation.
        /// </summary>
        private bool CanInstallSupRemo()
        {
            return _hasSupRemoChangePwRight && SelectedDeviceIsWindows();
        }

        /// <summary>
        /// True only when the rights load succeeds and contains a right with the given I3D.
        /// </summary>
        private async Task<bool> CheckHasRight(int right)
        {
            var rightsResult = await _userRightsService.GetRightsFromCurrentUser(false);

            return !rightsResult.IsError && rightsResult.Data.Any(x => x.I3D == right);
        }

        private void GenerateScriptContextMenuWindows(List<MonScriptCategoryDTO> scriptCategoryDtos)
        {
            // Web logins and an empty category list return early, so the menu built last time
            // stays in place.
            if (TicketManager.LoginKind == WebLoginType.Web) return;

            if (!scriptCategoryDtos.EmptyIfNull().Any()) return;

            var categoryContextMenuItems = new List<MenuItemViewModel>();
            // Only categories holding at least one PowerShell script become submenus, and both
            // levels are inserted sorted by name.
            foreach (var category in scriptCategoryDtos.Where(x => x.MonScripts.Any(y => y.ScriptType == MonScriptType.PowerShell)))
            {
                var scriptContextMenuItems = new List<MenuItemViewModel>();
                foreach (var script in category.MonScripts.Where(y => y.ScriptType == MonScriptType.PowerShell))
                {
                    // Each menu item captures its own script, because a foreach variable is new on
                    // every pass; clicking starts the job without waiting for it.
                    scriptContextMenuItems.AddSorted(new MenuItemViewModel(() => ExecuteJobScript(script).Forget(),
                        script.Name, new BitmapImage(ResourceLinks.MonPowerShellIcon16)), x => x.Name);
                }

                categoryContextMenuItems.AddSorted(new MenuItemViewModel(category.Name,
                    new BitmapImage(ResourceLinks.PowershellCategory), scriptContextMenuItems), x => x.Name);
            }
            _windowsScriptContextMenu = new MenuItemViewModel(LocalizedStrings.MonDeviceTreeItemViewModel_Initialize_Skripte, new BitmapImage(ResourceLinks.MonPowerShellIcon16), categoryContextMenuItems);
        }

        /// <summary>
        /// Same structure as the Windows menu, but built from Shell scripts with the shell script
        /// icon.
        /// </summary>
        private void GenerateScriptContextMenuLinux(List<MonScriptCategoryDTO> scriptCategoryDtos)
        {
            // Web logins and an empty category list return early, so the previous Linux menu stays
            // in place.
            if (TicketManager.LoginKind == WebLoginType.Web) return;

            if (!scriptCategoryDtos.EmptyIfNull().Any()) return;

            var categoryContextMenuItems = new List<MenuItemViewModel>();
            foreach (var category in scriptCategoryDtos.Where(x =>
                         x.MonScripts.Any(y => y.ScriptType == MonScriptType.Shell)))
            {
                var scriptContextMenuItems = new List<MenuItemViewModel>();
                foreach (var script in category.MonScripts.Where(y => y.ScriptType == MonScriptType.Shell))
                {
                    scriptContextMenuItems.AddSorted(new MenuItemViewModel(() => ExecuteJobScript(script).Forget(),
                        script.Name, new BitmapImage(ResourceLinks.MonScriptIcon)), x => x.Name);
                }

                categoryContextMenuItems.AddSorted(new MenuItemViewModel(category.Name,
                    new BitmapImage(ResourceLinks.PowershellCategory), scriptContextMenuItems), x => x.Name);
            }
            _linuxScriptContextMenu = new MenuItemViewModel(LocalizedStrings.MonDeviceTreeItemViewModel_Initialize_Skripte, new BitmapImage(ResourceLinks.MonScriptIcon), categoryContextMenuItems);
        }

        /// <summary>
        /// Resolves the script parameters for the selected device, lets the parameter service
        /// complete them, then saves a one-time job.
        /// </summary>
        private async Task ExecuteJobScript(MonScriptDTO script)
        {
            // Parameters are resolved against the device row's I3D, the same id later stored on
            // the job.
            var scriptParametersResult = await _monScriptService.GetScriptParametersByFilterResolved(
                new MonScriptParameterResolvedFilter
                {
                    MonScriptParameterFilter = new MonScriptParameterFilter
                    {
                        ScriptI3Ds = script.I3D.ObjectToList(),
                    },
                    ObjectI3D = SelectedDevice.I3D,
                });
            var monJobScriptParameters = await _jobScriptParameterService.HandleScriptParametersAsync(
                scriptParametersResult
                    .Select(x => new MonScriptParameter(x))
                    .ToList(),
                script.Name);
            // A null result from the parameter service stops here and no job is created.
            if (monJobScriptParameters == null) return;

            var scriptReturnParametersResult =
                await _monScriptService.GetScriptReturnParametersByFilter(
                    new MonScriptReturnParameterFilter { ScriptI3Ds = script.I3D.ObjectToList() });

            // Starts empty so the job always has a return parameter collection, even when the
            // script defines none.
            var monJobScriptReturnParameters = new ObservableCollection<MonJobScriptReturnParameter>();
            if (scriptReturnParametersResult.Any())
            {
                monJobScriptReturnParameters.AddRange(scriptReturnParametersResult.Select(x => new MonJobScriptReturnParameter
                {
                    ParameterName = x.ParameterName,
                    ValueType = x.ValueType,
                    AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D,
                }));
            }

            // The job runs once, one minute from now, and is named after the script and the
            // device.
            var monJob = new MonJob
            {
                Name = script.Name + " auf " + SelectedDevice.DeviceName,
                JobType = MonJobType.ScriptExecution,
                Script = new MonScript(script),
                TimingSetting = new TimingSetting
                {
                    Repeat = false,
                    StartTime = DateTime.Now.AddMinutes(1),
                },
                CommandValue = string.Empty,
                DeviceI3D = SelectedDevice.I3D,
                MonScriptParameters =  monJobScriptParameters,
                MonScriptReturnParameters = monJobScriptReturnParameters
            };
            
            // Saved with no conditional assignments; the message below follows without checking
            // the save result.
            await _monJobService.SaveOrUpdateMonJobs(new List<SaveMonJobRequest>
            {
                new SaveMonJobRequest
                {
                    Job = monJob.ToDto(),
                    ConditionalAssignments = []
                }
            });
            _messageManager.Show(string.Format(LocalizedStrings.MonDeviceTreeItemViewModel_ExecuteJobScript_Der_Job_zur_Ausführung_des_Skripts__0__wurde_für_das_Gerät__1__angelegt__Sie_können_diesen_im_Jobcenter_einsehen_, script.Name, SelectedDevice.DeviceName),
                LocalizedStrings.MessageManager_Show_Hinweis);
        }
    }
}
