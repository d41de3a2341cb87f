/*
 * Backs a per-customer monitoring dashboard tab. It holds the customer's device rows, tracks the
 * selected device and exposes commands for check results, remote sessions, jobs, reports and
 * device maintenance. Initialize loads the device list. Selecting a device reuses one
 * MonDeviceDashboardViewModel, cancels the previous load with a fresh CancellationTokenSource, and
 * starts background loads of tree information, restart jobs and remote-control information. Those
 * loads fill fields that the commands' can-execute checks read. Most handlers pass work to the
 * context-menu helper, the monitoring check service or dialogs shown through the window manager,
 * and several raise TriggerRefresh after changing data.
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
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.ItPlaner;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Grid;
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
using DocuBoard.WPF.Implementations;
using DocuBoard.Resources;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Monitoring.Checks;
using DocuBoard.WPF.Views.Monitoring.Checks.Util;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerViewExtensions;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Device;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow;
using DocuBoard.WPF.Views.NavigationTree.SupRemo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using Nito.AsyncEx;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards
{
    /// <summary>
    /// Property setters go through Caliburn.Micro's Set, which raises PropertyChanged only when the
    /// stored value actually changes, so bound views see each new device list, selection and local
    /// setting.
    /// </summary>
    public class CustomerResultsOverviewViewModel : Screen, ICheckResultDashboardTab
    {
        /// <summary>
        /// Right numbers passed to IAuthenticationHandler.HasRight. Each one gates one or two
        /// commands: RightAllSupRemo the remote sessions, RightUseDirectNow the direct connection,
        /// and the rest the config creation, antivirus uninstall and site selection.
        /// </summary>
        private const int RightAllSupRemo = 20800059;
        private const int RightUseDirectNow = 20800064;
        private const int RightSupremoTaskCreation = 20800087;
        private const int RightAntivirusUninstall = 20800091;
        private const int RightSiteCoordinatesUpdate = 25010001;

        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly IContextMenuHelper _contextMenuHelper;
        private readonly IPortalCveSecurityIssueService _cveSecurityIssueService;
        private readonly IMessageManager _messageManager;
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly IReportManager _reportManager;
        private readonly IRMMAgentTasksService _rmmAgentTaskService;
        private readonly IAssetManagementServerService _serverService;
        private readonly ISupRemoService _supRemoService;
        private readonly IWindowManager _windowManager;
        private readonly IMonJobService _monJobService;
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IPhyNetService _phyNetService;
        /// <summary>
        /// Replaced on every device selection. Cancelling the old source hands the previous
        /// dashboard Initialize a cancelled token before the next one starts.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Filled by Initialize from the container; the public CustomerI3D property is assigned
        /// from the same container value.
        /// </summary>
        private List<int> _customerI3D;
        private MonDeviceDashboardViewModel _deviceChecksViewModel;
        private ObservableCollection<MonitoringDeviceDashboardDTO> _devices;
        /// <summary>
        /// Optional settings passed to the constructor. Only LastContactError is read, in
        /// CanFastInventory, and 10 minutes is used when the setting or the value is null.
        /// </summary>
        private readonly MonSettingDTO _monSetting;
        private MonitoringDeviceDashboardDTO _selectedDevice;
        /// <summary>
        /// Latest remote-control record for the selected device, written by
        /// LoadSupRemoInformationForDevice and read by CanRepairSupRemo and RepairSupRemoControl.
        /// </summary>
        private SupRemoInformationDTO _supRemoInformation;
        public EventHandler OnRefreshed;
        /// <summary>
        /// Raised by SaveLayout with no event data; this class does nothing else when saving a
        /// layout.
        /// </summary>
        public EventHandler SaveLayoutEvent;
        /// <summary>
        /// Raised after site or customer changes, check creation from ShowCheckDetails, result
        /// deletion and OK results.
        /// </summary>
        public EventHandler TriggerRefresh;

        /// <summary>
        /// Dependencies are stored before InitCommands runs, because InitCommands reads
        /// _authenticationHandler synchronously for the antivirus right. showSearchBar selects the
        /// SearchBarBehavior string, and layoutKey falls back to a fixed default key when the
        /// caller passes none.
        /// </summary>
        public CustomerResultsOverviewViewModel(IWindowManager windowManager, IMessageManager messageManager,
            IMonitoringCheckService monitoringCheckService, IAuthenticationHandler authenticationHandler,
            IRMMAgentTasksService rmmAgentTaskService, ISupRemoService supRemoService,
            IAssetManagementServerService serverService,
            IPortalCveSecurityIssueService cveSecurityIssueService, IPhyNetService phyNetService,
            IReportManager reportManager, IMonJobService monJobService, bool showSearchBar,
            ILocalInformationStorageService localInformationStorageService,
            bool isExpanded = true, string layoutKey = "A580DDED-A8A5-49D7-80E9-A2F429EC2928",
            MonSettingDTO monSettingDto = null)
        {
            RefreshDate = DateTime.Now;
            _windowManager = windowManager;
            _messageManager = messageManager;
            _monitoringCheckService = monitoringCheckService;
            // The handler returned with the BrimevanPro license requirement is kept, so every
            // HasLicense and HasRight call in this class runs against that license.
            _authenticationHandler = authenticationHandler.SetRequiredLicenses(ApplicationKind.BrimevanPro);
            _rmmAgentTaskService = rmmAgentTaskService;
            _supRemoService = supRemoService;
            _serverService = serverService;
            _cveSecurityIssueService = cveSecurityIssueService;
            _reportManager = reportManager;
            _monJobService = monJobService;
            _monSetting = monSettingDto;
            LayoutKey = layoutKey;
            _contextMenuHelper = IoC.Get<IContextMenuHelper>();
            // Builds every command once. The Bitdefender command's right is evaluated here and
            // stays fixed for the lifetime of this instance.
            InitCommands();
            SetSearchBarBehavior(showSearchBar);
            OnRefreshed?.Invoke(this, null);
            _localInformationStorageService = localInformationStorageService;
            _phyNetService = phyNetService;
        }

        /// <summary>
        /// Set in the constructor, again in Initialize and on each device selection, so it reflects
        /// the last time data was assigned.
        /// </summary>
        public DateTime RefreshDate { get; set; }
        /// <summary>
        /// Set to true when a remote-control lookup starts and back to false after a successful
        /// one.
        /// </summary>
        public bool StillLoadingSupRemoInformation { get; set; }
        /// <summary>
        /// Defaults to false and is not assigned anywhere in this class, so CanInstallSupRemo stays
        /// false until a caller sets it.
        /// </summary>
        public bool HasSupRemoChangePwRight { get; set; }
        public bool StillLoadingDeviceTreeItem { get; set; }

        /// <summary>
        /// Restart jobs of the selected device, filled by InitDevice and read by
        /// CanAbortRestartScheduling. It starts empty, so the abort command is disabled before any
        /// device has loaded.
        /// </summary>
        private List<MonJobDTO> _restartJobs = new List<MonJobDTO>();

        private bool? _isTeamviewerLocalSetting;
        public bool? IsTeamviewerLocalSetting
        {
            get => _isTeamviewerLocalSetting;
            set => Set(ref _isTeamviewerLocalSetting, value);
        }

        private bool? _isSupremoLocalSetting;
        /// <summary>
        /// Read by CanStartSupRemoSession, where only an explicit false blocks the session command;
        /// null lets the other checks decide.
        /// </summary>
        public bool? IsSupremoLocalSetting
        {
            get => _isSupremoLocalSetting;
            set => Set(ref _isSupremoLocalSetting, value);
        }

        /// <summary>
        /// Raising SaveLayoutEvent is all this does; no layout data is passed along.
        /// </summary>
        public void SaveLayout()
        {
            SaveLayoutEvent?.Invoke(this, null);
        }

        public string LayoutKey { get; set; }

        /// <summary>
        /// Must be called before any device is selected. CreateReport reads _devices, which stays
        /// null until this runs.
        /// </summary>
        public void Initialize(CustomerContentContainer customerContainer)
        {
            _customerI3D = customerContainer.CustomerI3D;
            CustomerI3D = customerContainer.CustomerI3D;
            // Wrapped in an ObservableCollection, so rows that DeleteDeviceSync removes later
            // raise collection-change notifications for the grid.
            Devices = customerContainer.Devices.ToObservableCollection();
            RefreshDate = DateTime.Now;
            // Loaded on every Initialize call, so stored local flags take effect the next time the
            // tab is initialized.
            var teamviewerSettings = _localInformationStorageService.LoadLocalInformation<TeamviewerSettings>();
            IsTeamviewerLocalSetting = teamviewerSettings.Teamviewer;
            IsSupremoLocalSetting = teamviewerSettings.Supremo;
        }

        #region Commands

        /// <summary>
        /// All commands are assigned once in InitCommands; nothing in this class replaces them
        /// afterwards.
        /// </summary>
        public ICommand ShowDetailsCommand { get; set; }
        public ICommand SetImmediateExecutionCommand { get; set; }
        public ICommand ActivateServiceWorkStatusCommand { get; set; }
        public ICommand ShowCheckDetailsCommand { get; set; }
        public ICommand DoubleClickCheckCommand { get; set; }
        public ICommand EditCheckCommand { get; set; }
        public ICommand DeleteCheckResultsCommand { get; set; }
        public ICommand CleanOldCheckResultsCommand { get; set; }
        public ICommand AddOkCommand { get; set; }
        public ICommand StartDirectNowConnectionCommand { get; set; }
        public ICommand StartDirectNowPlusConnectionCommand { get; set; }
        public ICommand StartSupRemoConnectionCommand { get; set; }
        public ICommand FastInventoryCommand { get; set; }
        public ICommand SelectSiteCommand { get; set; }
        public ICommand SelectNewCustomerCommand { get; set; }
        public ICommand OpenRestartPanelCommand { get; set; }
        public ICommand AbortRestartSchedulingCommand { get; set; }
        public ICommand DeleteDeviceCommand { get; set; }
        public ICommand CreateReportCommand { get; set; }
        public ICommand AnalyseDeviceCommand { get; set; }
        public ICommand ConnectRdpCommand { get; set; }
        public ICommand UninstallGDataCommand { get; set; }
        public ICommand DeactivateGDataPolicyCommand { get; set; }
        public ICommand UninstallBitdefenderCommand { get; set; }
        public ICommand InstallSupRemoRemoteAgentCommand { get; set; }
        public ICommand RepairSupRemoControlCommand { get; set; }
        public ICommand CreateMultipleSupRemoConfigsCommand { get; set; }
        public ICommand StartSupremoSessionCommand { get; set; }
        public ICommand StartTeamviewerSessionCommand { get; set; }

        #endregion

        #region Device

        public List<int> CustomerI3D { get; set; }

        public CustomerInformationModel CustomerInformation { get; set; }

        /// <summary>
        /// Assigning replaces the whole collection and notifies; DeleteDeviceSync changes it in
        /// place instead.
        /// </summary>
        public ObservableCollection<MonitoringDeviceDashboardDTO> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        /// <summary>
        /// Any assignment, even of the same instance, starts InitDevice in the background.
        /// InitDevice dereferences SelectedDevice, so assign this only after a device has been
        /// selected, as ShowMonDeviceDashboardView does.
        /// </summary>
        public MonDeviceDashboardViewModel DeviceChecksViewModel
        {
            get => _deviceChecksViewModel;
            set
            {
                Set(ref _deviceChecksViewModel, value);
                _ = InitDevice();
            }
        }

        /// <summary>
        /// Runs fire-and-forget from the DeviceChecksViewModel setter. It sets the Windows
        /// dashboard's Device from tree information and then reloads _restartJobs from the device's
        /// activated jobs. The job query is skipped when no tree item comes back.
        /// </summary>
        private async Task InitDevice()
        {
            // Queries tree information for the selected device only and uses the first returned
            // item.
            var deviceI3Ds = SelectedDevice.DeviceI3D.ObjectToList();
            var treeItemResult = await _serverService.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter()
            {
                I3Ds = deviceI3Ds
            });

            // FirstOrDefault yields null for an empty result, and that null ends the method at the
            // next check.
            _deviceChecksViewModel.WindowsDeviceDashboardViewModel.Device = treeItemResult.Data.FirstOrDefault();

            if (_deviceChecksViewModel.WindowsDeviceDashboardViewModel.Device == null)
            {
                return;
            }

            var jobs = await _monJobService.GetMonJobs(new MonJobFilter()
            {
                DeviceI3Ds = SelectedDevice.DeviceI3D.ObjectToList(),
                OnlyActivatedJobs = true,
                LoadDeviceJobs = true
            });

            // Keeps only Restart jobs whose DeviceI3D matches the current selection;
            // CanAbortRestartScheduling evaluates this list.
            _restartJobs = jobs.EmptyIfNull().Where(x => x.DeviceI3D == SelectedDevice.DeviceI3D && x.JobType == MonJobType.Restart).ToList();
        }

        /// <summary>
        /// A non-null selection rebuilds the device dashboard and starts loading remote-control
        /// information without awaiting it. Clearing the selection only stores null.
        /// </summary>
        public MonitoringDeviceDashboardDTO SelectedDevice
        {
            get => _selectedDevice;
            set
            {
                Set(ref _selectedDevice, value);
                if (_selectedDevice != null)
                {
                    ShowMonDeviceDashboardView(_selectedDevice.DeviceI3D, _selectedDevice.CustomerI3D, _selectedDevice.DeviceName, _selectedDevice.DeviceClass);
                    _ = LoadSupRemoInformationForDevice();
                }
            }
        }

        private void SetSearchBarBehavior(bool showSearchBar)
        {
            SearchBarBehavior = showSearchBar ? "Always" : "Hidden";
        }

        public string SearchBarBehavior { get; set; }

        #endregion

        #region voidHandling

        /// <summary>
        /// Object-typed handlers receive the row's device DTO. Array handlers read index 0 as the
        /// device and index 1 as the grid column, except DoubleClickCheck, which takes a result
        /// list, a check type and a device. Can-execute delegates run whenever the command
        /// framework requeries them, and several of them block on HasRight through
        /// AsyncContext.Run.
        /// </summary>
        private void InitCommands()
        {
            ShowDetailsCommand = new AsyncCommand<object>(ShowDetailsWindow);
            SetImmediateExecutionCommand = new AsyncCommand<object>(SetImmediateExecution);
            ActivateServiceWorkStatusCommand = new AsyncCommand<object>(ActivateServiceWorkStatus);
            ShowCheckDetailsCommand = new AsyncCommand<object[]>(ShowCheckDetails);
            DoubleClickCheckCommand = new DelegateCommand<object[]>(DoubleClickCheck);
            EditCheckCommand = new AsyncCommand<object[]>(EditCheck);
            DeleteCheckResultsCommand = new AsyncCommand<object[]>(DeleteCheckResults);
            CleanOldCheckResultsCommand = new AsyncCommand<object[]>(CleanOldCheckResults);
            AddOkCommand = new AsyncCommand<object[]>(AddOk);
            // The handler's HasLicense, as configured in the constructor, decides whether this
            // command is enabled; the DirectNow right is checked only when it runs.
            StartDirectNowConnectionCommand = new AsyncCommand<object>(StartDirectNowConnection,
                _authenticationHandler.HasLicense);
            StartDirectNowPlusConnectionCommand = new AsyncCommand<object>(StartDirectNowPlusConnection);
            // Enabled only while the SupRemo feature flag in Setup.Features is on; the right
            // itself is checked inside the handler.
            StartSupRemoConnectionCommand = new AsyncCommand<object>(StartSupRemoConnection,
                Setup.Features.SupRemo);
            StartSupremoSessionCommand = new AsyncCommand(StartSupremoSession, CanStartSupRemoSession);
            StartTeamviewerSessionCommand = new DelegateCommand(StartTeamviewerSession, CanStartTeamviewerSession);
            FastInventoryCommand = new DelegateCommand(FastInventory, CanFastInventory);
            SelectSiteCommand = new AsyncCommand(SelectSite, CanSelectSite);
            SelectNewCustomerCommand = new AsyncCommand(SelectNewCustomer);
            OpenRestartPanelCommand = new AsyncCommand(OpenRestartPanel);
            AbortRestartSchedulingCommand = new AsyncCommand(DoAbortRestart, CanAbortRestartScheduling);
            InstallSupRemoRemoteAgentCommand = new AsyncCommand(InstallSupRemoRemoteAgent, CanInstallSupRemo);
            RepairSupRemoControlCommand = new DelegateCommand(RepairSupRemoControl, CanRepairSupRemo);
            // Both conditions are rechecked on each requery, and the right is fetched
            // synchronously through AsyncContext.Run every time.
            CreateMultipleSupRemoConfigsCommand = new DelegateCommand(CreateMultipleSupRemoConfigs,
                () =>
                    Setup.Features.SupRemo && AsyncContext.Run(() => _authenticationHandler.HasRight(RightSupremoTaskCreation))
                        .IsSuccess);
            UninstallGDataCommand =
                new DelegateCommand(AddUninstallGDataJob, SelectedDeviceIsWindows);
            DeactivateGDataPolicyCommand =
                new AsyncCommand(DeactivateGDataPolicy, SelectedDeviceIsWindows);

            // Evaluated once, so a right granted or revoked later does not change
            // UninstallBitdefenderCommand until a new instance is built.
            var antivirusRight = AsyncContext.Run(() => _authenticationHandler.HasRight(RightAntivirusUninstall)).IsSuccess;

            UninstallBitdefenderCommand =
                new DelegateCommand(AddUninstallBitdefenderJob, () => Setup.Features.BitdefenderAPI && antivirusRight);
            // Deleting a device is offered only outside web logins; see IsNotWebLogin.
            DeleteDeviceCommand = new AsyncCommand(DeleteDeviceSync, IsNotWebLogin);
            CreateReportCommand = new AsyncCommand(CreateReport);
            ConnectRdpCommand = new DelegateCommand(ConnectRdp, CanConnectRdp);
        }

        /// <summary>
        /// Checks the right first and stops silently if it fails. It then loads the device's tree
        /// information and opens a non-modal connection window using WindowSettings.WithSize(1280,
        /// 768, 400, 300). The connection view model's Initialize is not awaited, so the window can
        /// open before it completes.
        /// </summary>
        private async Task StartDirectNowConnection(object arg)
        {
            var hasRight =
                await _authenticationHandler.HasRight(RightUseDirectNow, true, ProductNames
                    .DirectNow);

            if (!hasRight.IsSuccess)
            {
                return;
            }

            // A missing or wrongly typed argument is logged as a UI error and the command ends;
            // the same guard recurs in the other row handlers.
            var device = arg as MonitoringDeviceDashboardDTO;
            if (device == null)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist,
                    new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist,
                        Resources.LocalizedStrings.warning));
                return;
            }

            var dataResult =
                await IoC.Get<IAssetManagementServerService>()
                    .GetAssetManagementDeviceTreeInformation(
                        new AssetManagementDeviceTreeInformationFilter
                        {
                            I3Ds = device.DeviceI3D.ObjectToList()
                        });

            // Resolved fresh from the container on each run, so every connection gets its own view
            // model.
            var vm = IoC.Get<DirectNowShellConnectionViewModel>();
            _ = vm.Initialize(dataResult.Data.FirstOrDefault(),
                ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance.RealTimeBaseUrl,
                TicketManager.Ticket);

            var settings = WindowSettings.WithSize(1280, 768, 400, 300);

            await _windowManager.ShowWindowAsync(vm, null, settings);
        }

        /// <summary>
        /// Unlike StartDirectNowConnection, this performs no right check. A DeviceI3D of 0 counts
        /// as an unknown device. The string the service returns is appended to a resource prefix
        /// and handed to Process.Start.
        /// </summary>
        private async Task StartDirectNowPlusConnection(object arg)
        {
            if (arg is not MonitoringDeviceDashboardDTO device)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist,
                    new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist,
                        Resources.LocalizedStrings.warning));
                return;
            }

            if (device.DeviceI3D == 0)
            {
                _messageManager.ShowError(
                    Resources.LocalizedStrings.PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage_Checken_Sie_bitte_ob_Sie_Berechtigungen_haben_einen_DirectNow_Plus_Connection_zu_erstellen,
                    Resources.LocalizedStrings.warning, MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            var result = await _phyNetService.DirectNowPlusConnectionRequest(device.DeviceI3D);
            // A null result and empty Data both count as failure; the service message, if any, is
            // appended to the error text.
            if (string.IsNullOrEmpty(result?.Data))
            {
                _messageManager.ShowError(
                    Resources.LocalizedStrings.PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage +
                    result?.Message,
                    Resources.LocalizedStrings.warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Any exception from Process.Start is shown to the user with its message instead of
            // escaping the command.
            try
            {
                var startForward = Strings.CustomerResultsOverviewViewModel_StartDirectNowPlusConnection_StartForward +
                                   result.Data;
                Process.Start(startForward);
            }
            catch (Exception e)
            {
                _messageManager.ShowError(
                    Resources.LocalizedStrings.PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage +
                    e.Message,
                    Resources.LocalizedStrings.warning, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Checks the right, then starts a remote session for the row's device through a new helper
        /// without awaiting it. The command completes as soon as the start has been launched.
        /// </summary>
        private async Task StartSupRemoConnection(object arg)
        {
            var hasRight = await _authenticationHandler.HasRight(RightAllSupRemo, true, ProductNames.SupRemoConnector);
            if (!hasRight.IsSuccess)
            {
                return;
            }

            var device = arg as MonitoringDeviceDashboardDTO;
            if (device == null)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return;
            }

            var supRemoService = IoC.Get<ISupRemoService>();
            var helper = new SupRemoRemoteControlHelper(supRemoService, _messageManager);
            _ = helper.StartSupRemoRemoteSessionAsync(device.DeviceI3D);
        }

        /// <summary>
        /// Requires that the local setting is not explicitly false, a selected device, the right,
        /// and a SupRemoClientID on the tree item loaded by InitDevice. For example, with the
        /// setting null and the right granted, it returns false until InitDevice has filled Device.
        /// </summary>
        private bool CanStartSupRemoSession()
        {
            if (IsSupremoLocalSetting == false)
            {
                return false;
            }
            // HasRight runs synchronously on every requery of this command.
            if (SelectedDevice != null && AsyncContext.Run(() => _authenticationHandler.HasRight(RightAllSupRemo)).IsSuccess)
            {
                return _deviceChecksViewModel.WindowsDeviceDashboardViewModel?.Device?.SupRemoClientID != null;
            }
            return false;
        }

        /// <summary>
        /// The information and settings lookups act as a gate: the session starts only when both
        /// calls succeed.
        /// </summary>
        private async Task StartSupremoSession()
        {
            var supRemoConfig = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter{DeviceI3Ds = SelectedDevice.DeviceI3D.ObjectToList()});
            var settings = await _supRemoService.GetSupRemoSettings(new SupRemoSettingsFilter());

            if (!supRemoConfig.IsSuccess || !settings.IsSuccess)
            {
                return;
            }

            var helper = new SupRemoRemoteControlHelper(_supRemoService, _messageManager);
            _ = helper.StartSupRemoRemoteSessionAsync(SelectedDevice.DeviceI3D);
        }

        private void StartTeamviewerSession()
        {
            _contextMenuHelper.StartTeamviewerSession(SelectedDevice.TeamviewerClientId);
        }

        /// <summary>
        /// A null selection disables the command; otherwise the helper judges the client id.
        /// </summary>
        private bool CanStartTeamviewerSession()
        {
            return SelectedDevice != null && _contextMenuHelper.CanStartTeamviewerSession(SelectedDevice.TeamviewerClientId);
        }

        private void FastInventory()
        {
            _contextMenuHelper.FastInventory(_deviceChecksViewModel.WindowsDeviceDashboardViewModel.Device);
        }

        /// <summary>
        /// Enabled while LastContact plus LastContactError minutes still lies in the future. For
        /// example, with a last contact at 09:55 and no setting, the 10-minute default keeps the
        /// command enabled until 10:05.
        /// </summary>
        private bool CanFastInventory()
        {
            var lastContact = SelectedDevice?.LastContact;
            if (lastContact == null)
            {
                return false;
            }

            return lastContact.Value.AddMinutes(_monSetting?.LastContactError ?? 10) > DateTime.Now;
        }

        /// <summary>
        /// Only an explicit true from the site dialog raises TriggerRefresh; false or null leaves
        /// the view as it is.
        /// </summary>
        private async Task SelectSite()
        {
            var result =
                await _contextMenuHelper.SelectSite(_deviceChecksViewModel.WindowsDeviceDashboardViewModel.Device);
            if (result == true)
            {
                TriggerRefresh.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The right is fetched synchronously on every requery.
        /// </summary>
        private bool CanSelectSite()
        {
            return AsyncContext.Run(() => _authenticationHandler.HasRight(RightSiteCoordinatesUpdate)).IsSuccess;
        }

        private async Task SelectNewCustomer()
        {
            var result =
                await _contextMenuHelper.SelectNewCustomer(_deviceChecksViewModel.WindowsDeviceDashboardViewModel
                    .Device);
            if (result == true)
            {
                TriggerRefresh.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both restart actions act on the selected DeviceI3D, so they need a selection when
        /// invoked.
        /// </summary>
        private async Task OpenRestartPanel()
        {
            await _contextMenuHelper.OpenRestartPanelAsync(SelectedDevice.DeviceI3D);
        }

        private async Task DoAbortRestart()
        {
            await _contextMenuHelper.DoAbortRestart(SelectedDevice.DeviceI3D);
        }

        /// <summary>
        /// True when any restart job starts later than midnight today. For example, a job starting
        /// tomorrow at 03:00 is later than today 00:00, so the result is true. A job without
        /// TimingSetting compares as null and does not count.
        /// </summary>
        private bool CanAbortRestartScheduling()
        {
            return _restartJobs.EmptyIfNull().Any(job => job.TimingSetting?.StartTime > DateTime.Now.Date);
        }

        /// <summary>
        /// Shows an error and writes a log entry when nothing is selected; otherwise the helper
        /// installs for the device and its customer.
        /// </summary>
        private async Task InstallSupRemoRemoteAgent()
        {
            if (SelectedDevice == null)
            {
                _messageManager.ShowError(Resources.LocalizedStrings.WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan,
                    Resources.LocalizedStrings.warning, MessageBoxButton.OK,
                    MessageBoxImage.Hand);

                DocuBoardLogging.DocuBoardBllLogger.Error(
                    Strings.ContextMenuHelper_InstallSupRemoRemoteAgent_Selected_device_information_for_installing_supremo_configuration_is_null);
                return;
            }
            await _contextMenuHelper.InstallSupRemoRemoteAgent(SelectedDevice.DeviceI3D, SelectedDevice.CustomerI3D);
        }

        /// <summary>
        /// Started without awaiting from the SelectedDevice setter. On success it keeps the first
        /// record for the device, and a missing record disables the repair command.
        /// </summary>
        private async Task LoadSupRemoInformationForDevice()
        {
            StillLoadingSupRemoInformation = true;

            var result =
                await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter
                {
                    DeviceI3Ds = SelectedDevice.DeviceI3D.ObjectToList()
                });
            if (!result.IsSuccess)
            {
                _messageManager.ShowError(
                    Resources.LocalizedStrings.MonDeviceTreeItemViewModel_StartRemoteControlSession_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan,
                    Resources.LocalizedStrings.warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                DocuBoardLogging.DocuBoardBllLogger.Error(
                    Strings.ContextMenuHelper_InstallSupRemoRemoteAgent_Loaded_asset_managment_device_information_has_data_corruption_some_relevant_infromation_are_null);
                return;
            }
            // Data?.FirstOrDefault() gives null for both a null list and an empty one.
            _supRemoInformation = result.Data?.FirstOrDefault();
            StillLoadingSupRemoInformation = false;
        }

        private bool CanInstallSupRemo()
        {
            return HasSupRemoChangePwRight && SelectedDeviceIsWindows();
        }

        private void RepairSupRemoControl()
        {
            _contextMenuHelper.RepairSupRemoControl(_deviceChecksViewModel.WindowsDeviceDashboardViewModel.Device, _supRemoInformation);
        }

        /// <summary>
        /// Enabled only when the loaded record reports Installed as true (null or false disables
        /// it) and the device is a Windows class.
        /// </summary>
        private bool CanRepairSupRemo()
        {
            return _supRemoInformation?.Installed == true && SelectedDeviceIsWindows();
        }

        private void CreateMultipleSupRemoConfigs()
        {
            _contextMenuHelper.CreateMultipleSupRemoConfigs();
        }

        private void AddUninstallGDataJob()
        {
            _contextMenuHelper.AddUninstallGDataJob(SelectedDevice.DeviceI3D);
        }

        private void AddUninstallBitdefenderJob()
        {
            _contextMenuHelper.AddUninstallBitdefenderJob(SelectedDevice.DeviceI3D);
        }

        private async Task DeactivateGDataPolicy()
        {
            await _contextMenuHelper.DeactivateGDataPolicy(SelectedDevice.DeviceI3D);
        }

        /// <summary>
        /// Compares DeviceClass with the Windows and Windows Server resource strings. With no
        /// selection both comparisons are null against a string, so the result is false.
        /// </summary>
        private bool SelectedDeviceIsWindows()
        {
            return SelectedDevice?.DeviceClass == Strings.MonDeviceTreeItemViewModel_IsWindowsClass_Windows ||
                   SelectedDevice?.DeviceClass == Strings.MonDeviceTreeItemViewModel_IsWindowsClass_WindowsServer;
        }

        /// <summary>
        /// A null result ends the command without a message. An error result shows the service
        /// message. On success, every row with the selected DeviceI3D is removed from Devices.
        /// </summary>
        private async Task DeleteDeviceSync()
        {
            var result = await _contextMenuHelper.DeleteDevice(SelectedDevice.DeviceI3D);

            if (result == null)
            {
                return;
            }

            if (result.IsError)
            {
                _messageManager.ShowError(result.Message, Resources.LocalizedStrings.warning, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                Devices.RemoveWhere(device => device.DeviceI3D == SelectedDevice.DeviceI3D);
            }
        }

        private bool IsNotWebLogin()
        {
            return TicketManager.LoginKind != WebLoginType.WebLogin;
        }

        /// <summary>
        /// Takes the customer id from the first row in Devices, so an empty list shows the
        /// missing-customer error. The report is grouped by device and its filter is set to the
        /// selected device.
        /// </summary>
        private async Task CreateReport()
        {
            var customerI3D = _devices.FirstOrDefault()?.CustomerI3D;
            if (customerI3D == null)
            {
                _messageManager.ShowError(Resources.LocalizedStrings.CustomerResultsOverviewViewModel_CreateReport_Customer_do_not_exist_,
                    Resources.LocalizedStrings.warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var customerPreview = new CustomerPreviewDTO {I3D = customerI3D.Value};

            // The filter callback reads SelectedDevice when it runs, so a device must be selected.
            if (SelectedDevice == null)
            {
                return;
            }

            await _reportManager.CreateAndShowReport(customerPreview,
                f => { f.DeviceI3D = SelectedDevice.DeviceI3D; }, ReportGroupFilter.Device);
        }

        private void ConnectRdp()
        {
            _contextMenuHelper.ConnectRdp(SelectedDevice.DeviceName);
        }

        /// <summary>
        /// Excludes the Server, NAS and Router classes; any other DeviceClass value, including
        /// null, enables the command.
        /// </summary>
        private bool CanConnectRdp()
        {
            return SelectedDevice != null &&
                   SelectedDevice.DeviceClass != Strings.MonDeviceTreeItemViewModel_IsWindowsClass_Server &&
                   SelectedDevice.DeviceClass != Strings.MonDeviceTreeItemViewModel_IsWindowsClass_NAS &&
                   SelectedDevice.DeviceClass != Strings.MonDeviceTreeItemViewModel_IsWindowsClass_Router;
        }

        /// <summary>
        /// Opens the service-mode editor prefilled with a one-hour, non-repeating window that
        /// starts now. The row's status is marked On only when the saved window is active at this
        /// moment and does not repeat. For example, start 10:00, end 11:00, confirmed at 10:02
        /// gives On; a window starting at 12:00 leaves the status unchanged.
        /// </summary>
        private async Task ActivateServiceWorkStatus(object arg)
        {
            var device = arg as MonitoringDeviceDashboardDTO;
            if (device == null)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return;
            }

            var editViewModel = IoC.Get<ServiceMode.ServiceModeEditViewModel>();
            editViewModel.Initialize(new ServiceMode.MonServiceMode
            {
                CustomerI3D = device.CustomerI3D,
                CustomerSiteI3D = device.CustomerSiteI3D != 0 ? device.CustomerSiteI3D : null,
                DeviceCategory = device.DeviceClass.Equals(Strings.MonDeviceTreeItemViewModel_IsWindowsClass_Server, StringComparison.InvariantCultureIgnoreCase)
                    ? ChecklistVirtualObjectKind.Server
                    : ChecklistVirtualObjectKind.Device,
                DeviceI3D = device.DeviceI3D,
                TimingSetting = new General.TimingSetting
                {
                    Repeat = false,
                    StartTime = DateTime.Now,
                    EndTime = DateTime.Now.AddHours(1)
                }
            });
            var settings = WindowSettings.WithSize(450, 350, 450, 350);

            var result = await _windowManager.ShowDialogAsync(editViewModel, null, settings);

            // The edited values are checked, not the prefilled ones, so moving the start into the
            // future in the dialog leaves the status alone.
            if (result == true &&
                editViewModel.ServiceMode.TimingSetting.StartTime < DateTime.Now &&
                editViewModel.ServiceMode.TimingSetting.EndTime > DateTime.Now &&
                !editViewModel.ServiceMode.TimingSetting.Repeat)
            {
                device.ServiceWorkStatus = ServiceWorkStatusType.On;
            }
        }

        /// <summary>
        /// Finds the check behind the clicked grid cell: by id and type when the row carries a
        /// CheckI3D, otherwise by type and device. Exactly one match opens the editor unless it
        /// comes from a bundle. Any other count, zero included, opens a selection dialog, and the
        /// chosen check is loaded again by id before editing.
        /// </summary>
        private async Task EditCheck(object[] parameter)
        {
            if (parameter[0] is not MonitoringDeviceDashboardDTO device || parameter[1] is not GridColumn column)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return;
            }

            var checkType = GetMonCheckTypeFromColumnName(column.Name);
            var monitoringCheckService = IoC.Get<IMonitoringCheckService>();
            var filter = device.CheckI3D == null
                ? new MonCheckFilter
                {
                    CheckTypes = checkType.ObjectToList(), DeviceI3Ds = device.DeviceI3D.ObjectToList()
                }
                : new MonCheckFilter
                {
                    I3Ds = device.CheckI3D.Value.ObjectToList(), CheckTypes = checkType.ObjectToList()
                };
            var checkByTypeTask = await monitoringCheckService.GetMonChecks(filter);

            if (checkByTypeTask.Data.Count == 1)
            {
                if (checkByTypeTask.Data.First().IsTemplate)
                {
                    _messageManager.ShowError(LocalizedStrings.CustomerResultsOverviewViewModel_EditCheck_Bundlechecks_können_nicht_bearbeitet_werden_, LocalizedStrings.warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                MonCheckEditHelper.ShowEditCheckView(new Checks.Entities.General.MonCheck(checkByTypeTask.Data.First()), device.DeviceI3D, device.CustomerI3D);
                return;
            }

            // IsTemplate marks a check from a bundle; such checks are refused after selection.
            List<CheckWithResult> checks = checkByTypeTask.Data.Select(x => new CheckWithResult { CheckName = x.Name, CheckI3D = x.I3D, IsFromBundle = x.IsTemplate }).ToList();
            var selectCheckViewModel = new SelectCheckViewModel(checks);

            dynamic settings = new System.Dynamic.ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.Width = 500;
            settings.Height = SetHeight(checks);
            settings.SizeToContent = SizeToContent.Manual;

            await _windowManager.ShowDialogAsync(selectCheckViewModel, null, settings);

            if (selectCheckViewModel.SelectedCheck == null)
            {
                return;
            }

            if (selectCheckViewModel.SelectedCheck.IsFromBundle)
            {
                _messageManager.ShowError(LocalizedStrings.CustomerResultsOverviewViewModel_EditCheck_Bundlechecks_können_nicht_bearbeitet_werden_, LocalizedStrings.warning, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Reloads the chosen check by id. An error, or any count other than one, ends the
            // command without a message.
            var checkTask = await monitoringCheckService.GetMonChecks(new MonCheckFilter
            {
                I3Ds = selectCheckViewModel.SelectedCheck.CheckI3D.ObjectToList()
            });

            if (checkTask.IsError)
            {
                return;
            }

            if (checkTask.Data?.Count != 1)
            {
                return;
            }

            MonCheckEditHelper.ShowEditCheckView(new Checks.Entities.General.MonCheck(checkTask.Data.First()),
                device.DeviceI3D, device.CustomerI3D);
        }

        /// <summary>
        /// Returns 80 plus 18 for each check after the first. For example, 4 checks give 80 + 3·18
        /// = 134, and both 1 check and an empty list give 80.
        /// </summary>
        public int SetHeight(List<CheckWithResult> checks)
        {
            int height = 80; // Standardhöhe 80px
            for (int i = 1; i < checks.Count; i++) // ab 2 px weitere + 18px Höhe
            {
                height += 18;
            }

            return height;
        }

        /// <summary>
        /// Expects the row's check results, the clicked check type and the device, in that order.
        /// It opens a non-modal details window limited to results of that type and does not wait
        /// for it.
        /// </summary>
        public void DoubleClickCheck(object[] parameters)
        {
            if (parameters[0] is not List<CheckWithResult> checkResult ||
                parameters[1] is not MonCheckType checkType ||
                parameters[2] is not MonitoringDeviceDashboardDTO device)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return;
            }

            var deviceCheckResultsDetailsHandler = new DeviceCheckResultsDetailsViewModel(device, device.CustomerI3D,
                checkResult.Where(x => x.CheckType == checkType).ToList(), checkType.ToString(), true);
            var ws = WindowSettings.WithSize(1200, 900, 1200, 900);
            _ = _windowManager.ShowWindowAsync(deviceCheckResultsDetailsHandler, null, ws);
        }

        /// <summary>
        /// Resolves the clicked column's checks as EditCheck does, except that RMMAgentService
        /// checks are not filtered by device. With no match and no CheckI3D on the row it opens the
        /// create-check view; with no match but a CheckI3D it does nothing. Otherwise it shows a
        /// modal details window titled with the column tooltip, or the check type name when the
        /// column has none.
        /// </summary>
        public async Task ShowCheckDetails(object[] parameter)
        {
            if (parameter[0] is not MonitoringDeviceDashboardDTO device || parameter[1] is not GridColumn column)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return;
            }

            var checkType = GetMonCheckTypeFromColumnName(column.Name);
            var filter = device.CheckI3D == null
                ? new MonCheckFilter
                {
                    CheckTypes = checkType.ObjectToList(),
                    DeviceI3Ds = checkType == MonCheckType.RMMAgentService ? null : device.DeviceI3D.ObjectToList()
                }
                : new MonCheckFilter
                {
                    I3Ds = device.CheckI3D.Value.ObjectToList(),
                    CheckTypes = checkType.ObjectToList()
                };
            var checkByTypeTask = await _monitoringCheckService.GetMonChecks(filter);

            if (!checkByTypeTask.Data.EmptyIfNull().Any())
            {
                if (device.CheckI3D == null)
                {
                    OpenEditCheckView(checkType, device);
                }
                return;
            }

            var viewModel =
                new DeviceCheckResultsDetailsViewModel(device, device.CustomerI3D,
                    checkByTypeTask.Data.Select(x => new CheckWithResult { CheckI3D = x.I3D, CheckType = x.CheckType })
                        .ToList(),
                    column.ToolTip?.ToString() ?? checkType.ToString(), true);

            var settings = WindowSettings.WithSize(1200, 900, 1200, 900);
            await _windowManager.ShowDialogAsync(viewModel, null, settings);
        }

        /// <summary>
        /// Raises TriggerRefresh as soon as ShowCreateCheckView returns.
        /// </summary>
        private void OpenEditCheckView(MonCheckType checkType, MonitoringDeviceDashboardDTO device)
        {
            MonCheckEditHelper.ShowCreateCheckView(
                checkType, device.DeviceI3D, device.CustomerI3D, device.DeviceClass);
            TriggerRefresh.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Queues only the given row's device for immediate check execution.
        /// </summary>
        public async Task SetImmediateExecution(object parameter)
        {
            var device = parameter as MonitoringDeviceDashboardDTO;
            if (device == null)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return;
            }

            await IoC.Get<IMonitoringCheckService>().AddMonitoringDevicesForImmediateCheckExecution(new List<int>{device.DeviceI3D });
        }

        /// <summary>
        /// Returns the dialog task itself rather than awaiting it, so the command finishes when the
        /// dialog closes.
        /// </summary>
        public Task ShowDetailsWindow(object parameter)
        {
            var device = parameter as MonitoringDeviceDashboardDTO;
            if (device == null)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return Task.CompletedTask;
            }

            var details = new DeviceCheckResultsDetailsViewModel(device, device.CustomerI3D);
            var ws = WindowSettings.WithSize(1200, 900, 1200, 900);

            return _windowManager.ShowDialogAsync(details, null, ws);
        }

        /// <summary>
        /// Gets the column's checks that have current results on the device. With one check its
        /// results are deleted at once. With several, a picker opens, and only the chosen check's
        /// results are deleted, with TriggerRefresh raised only after a successful delete.
        /// </summary>
        private async Task DeleteCheckResults(object[] parameter)
        {
            var checks = await GetChecksFromContainer(parameter);

            // Null here means invalid command parameters or no data from the check query.
            if (checks.checks == null)
            {
                return;
            }

            if (checks.checks.Count == 1)
            {
                await DeleteCheckResultsTask(checks.checks.Select(x => x.I3D).ToList(),
                    checks.deviceI3D.ObjectToList());
                TriggerRefresh.Invoke(this, null);
                return;
            }

            var checkResult = checks.checks
                .Select(x => new CheckWithResult { CheckName = x.Name, CheckType = x.CheckType, CheckI3D = x.I3D })
                .ToList();
            var selectCheckViewModel = new SelectCheckViewModel(checkResult);

            dynamic settings = new System.Dynamic.ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.Width = 500;
            settings.Height = SetHeight(checkResult);
            settings.SizeToContent = SizeToContent.Manual;

            // SelectedCheck is read after the dialog has closed. The same pattern appears in AddOk.
            await _windowManager.ShowDialogAsync(selectCheckViewModel, null, settings);

            if (selectCheckViewModel.SelectedCheck == null)
            {
                return;
            }

            var success = await DeleteCheckResultsTask(selectCheckViewModel.SelectedCheck.CheckI3D.ObjectToList(),
                checks.deviceI3D.ObjectToList());
            if (!success)
            {
                return;
            }

            TriggerRefresh.Invoke(this, null);
        }

        /// <summary>
        /// Deletes the results matching both id lists in one service call and shows the service
        /// message after a line break on error. Callers use the returned flag to decide whether to
        /// refresh.
        /// </summary>
        private async Task<bool> DeleteCheckResultsTask(List<int> checkI3Ds, List<int> deviceI3Ds)
        {
            var result =
                await IoC.Get<IMonitoringCheckService>().DeleteMonCheckDeviceResults(new MonCheckDeviceResultFilter
                {
                    CheckI3Ds = checkI3Ds,
                    DeviceI3Ds = deviceI3Ds
                });

            if (result.IsError)
            {
                _messageManager.ShowError(
                    LocalizedStrings.CustomerResultsOverviewViewModel_DeleteCheckResults_Beim_Löschen_der_Checkergebnisse_ist_folgender_Fehler_aufgetreten_ +
                    Environment.NewLine + result.Message,
                    Resources.LocalizedStrings.warning, MessageBoxButton.OK, MessageBoxImage.Hand);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads only parameter[0] and returns the service task directly; the service decides which
        /// results count as old.
        /// </summary>
        private Task CleanOldCheckResults(object[] parameter)
        {
            var device = parameter[0] as MonitoringDeviceDashboardDTO;
            if (device == null)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return Task.CompletedTask;
            }

            return _monitoringCheckService.ClearOldDeviceCheckResults(device.DeviceI3D.ObjectToList());
        }

        /// <summary>
        /// Follows the same selection flow as DeleteCheckResults but stores an OK result through
        /// the dialog in SaveOkResult. Only the picker path passes the chosen entry's BundleI3D.
        /// </summary>
        private async Task AddOk(object[] parameter)
        {
            var checks = await GetChecksFromContainer(parameter);

            if (checks.checks == null)
            {
                return;
            }

            if (checks.checks.Count == 1)
            {
                var check = checks.checks[0];
                await SaveOkResult(check.I3D, checks.deviceI3D);
                TriggerRefresh.Invoke(this, null);
                return;
            }

            var checkResult = checks.checks
                .Select(x => new CheckWithResult { CheckName = x.Name, CheckType = x.CheckType, CheckI3D = x.I3D })
                .ToList();
            var selectCheckViewModel = new SelectCheckViewModel(checkResult);

            dynamic settings = new System.Dynamic.ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.Width = 500;
            settings.Height = SetHeight(checkResult);
            settings.SizeToContent = SizeToContent.Manual;

            await _windowManager.ShowDialogAsync(selectCheckViewModel, null, settings);

            if (selectCheckViewModel.SelectedCheck == null)
            {
                return;
            }

            var success = await SaveOkResult(selectCheckViewModel.SelectedCheck.CheckI3D, checks.deviceI3D, selectCheckViewModel.SelectedCheck.BundleI3D);

            if (!success)
            {
                return;
            }

            TriggerRefresh.Invoke(this, null);
        }

        /// <summary>
        /// Works in two steps: load the device's latest results, then load checks of the column's
        /// type among the check ids in those results. For example, results for checks 5, 5 and 7
        /// give ids [5, 7], and only the ones of the column type come back. Invalid parameters
        /// return (0, null).
        /// </summary>
        private async Task<(int deviceI3D, List<MonCheckDTO> checks)> GetChecksFromContainer(object[] parameter)
        {
            if (parameter[0] is not MonitoringDeviceDashboardDTO device || parameter[1] is not GridColumn column)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(Strings.UpdateManager_Sandbox_does_not_exist, new ArgumentException(Strings.UpdateManager_Sandbox_does_not_exist, Resources.LocalizedStrings.warning));
                return (default, null);
            }

            // Throws for a column whose name is not a check type; see
            // GetMonCheckTypeFromColumnName.
            var checkType = GetMonCheckTypeFromColumnName(column.Name);

            var resultsResult =
                await _monitoringCheckService.GetMonCheckDeviceResults(new MonCheckDeviceResultFilter
                {
                    DeviceI3Ds = device.DeviceI3D.ObjectToList(),
                    OnlyLatest = true
                });

            var checkByTypeResult =
                await _monitoringCheckService.GetMonChecks(new MonCheckFilter
                {
                    CheckTypes = checkType.ObjectToList(),
                    I3Ds = resultsResult.Data.Select(x => x.CheckI3D).Distinct().ToList()
                });

            return (device.DeviceI3D, checkByTypeResult.Data);
        }

        /// <summary>
        /// Opens the OK-result dialog for a single (check, device, bundle) entry. It returns true
        /// only when the dialog result is true, so false or null makes AddOk's picker path skip the
        /// refresh.
        /// </summary>
        private async Task<bool> SaveOkResult(int checkI3D, int deviceI3D, int? bundleI3D = null)
        {
            var vm = IoC.Get<SetCheckOkResultViewModel>();
            vm.Initialize(new List<(int checkI3D, int DeviceI3D, int? bundleI3D)> { (checkI3D, deviceI3D, bundleI3D) });
            var setCheckOkViewSettings = WindowSettings.WithSize(550, 400, 400, 300);
            var managerResult = await _windowManager.ShowDialogAsync(vm, null, setCheckOkViewSettings);
            return managerResult == true;
        }

        /// <summary>
        /// Tells the current dashboard it is being deactivated, reuses or creates it, cancels the
        /// previous load and starts a new Initialize with a fresh token without awaiting it. The
        /// final notification announces SelectedDevice again after the dashboard has been switched.
        /// </summary>
        private void ShowMonDeviceDashboardView(int selectedDeviceDeviceI3D, int customerI3D,
            string selectedDeviceDeviceName, string deviceClass)
        {
            DeviceChecksViewModel?.OnDeactivate?.Invoke(this, EventArgs.Empty);
            // Assigning through the property here starts InitDevice. The instance is created once
            // and then kept; assigning it again starts InitDevice for every selection.
            DeviceChecksViewModel = DeviceChecksViewModel ?? IoC.Get<MonDeviceDashboardViewModel>();
            // Cancelled before being replaced, so an Initialize still running for an earlier
            // selection holds a cancelled token while the new one starts.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = new();
            _ = DeviceChecksViewModel.Initialize(selectedDeviceDeviceI3D, customerI3D, selectedDeviceDeviceName, deviceClass, _cancellationTokenSource.Token);
            RefreshDate = DateTime.Now;
            NotifyOfPropertyChange(() => SelectedDevice);
        }
        #endregion voidHandling

        /// <summary>
        /// Column names must match MonCheckType member names exactly; "RMMAgentService2" is the one
        /// alias and maps to WindowsService. Enum.Parse is case-sensitive in this overload and
        /// throws ArgumentException for any other name that is not a member.
        /// </summary>
        private MonCheckType GetMonCheckTypeFromColumnName(string columnName)
        {
            return columnName == "RMMAgentService2" ? MonCheckType.WindowsService : (MonCheckType)Enum.Parse(typeof(MonCheckType), columnName);
        }
    }
}
