/*
 * Serves as the Caliburn conductor behind the shell's monitoring tab: it builds the tab's
 * commands, evaluates user rights through the shared authentication handler, and opens child
 * windows and dialogs resolved from IoC through the window manager. The constructor configures the
 * handler and reads several rights synchronously with AsyncContext.Run; a fire-and-forget
 * CheckRights then fills the right-dependent flags as its awaits complete. Initialize must be
 * called before the home-screen command or any device-dependent command can work, since it stores
 * the home-screen callback and attaches the customer navigation tree. Once attached, changes to
 * the tree's selection swap the conductor's active item. GetSelectedDeviceI3DWithCustomerI3D
 * resolves the device under the cursor from the tree or the dashboard tab inside it, and several
 * commands share it.
 */
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Logging;
using DocuBoard.WPF.Events.Monitoring.Checks;
using DocuBoard.WPF.Events.Security;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Implementations.ReportEngine;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Deployment.AgentDashboard;
using DocuBoard.WPF.Views.Monitoring.Bundle;
using DocuBoard.WPF.Views.Monitoring.Checks;
using DocuBoard.WPF.Views.Monitoring.CustomerStatistics;
using DocuBoard.WPF.Views.Monitoring.Dashboards;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerSiteDeviceOverview.Controls;
using DocuBoard.WPF.Views.Monitoring.Dashboards.ListViewDashboard;
using DocuBoard.WPF.Views.Monitoring.Helpers;
using DocuBoard.WPF.Views.Monitoring.Jobs;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Jobs.Models;
using DocuBoard.WPF.Views.Monitoring.LostAndFound;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings;
using DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings;
using DocuBoard.WPF.Views.NavigationTree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Dashboards;
using DocuBoard.WPF.Views.Shell;
using DocuBoard.WPF.Views.SoftwareDeployment;
using DocuBoard.WPF.Views.Settings;
using DocuBoard.WPF.Views.Settings.About;
using DocuBoard.WPF.Views.Settings.ActiveDirectory;
using DocuBoard.WPF.Views.Settings.Backups;
using DocuBoard.WPF.Views.Settings.Categories;
using DocuBoard.WPF.Views.Settings.ChangeUserPassword;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings;
using DocuBoard.WPF.Views.Settings.CustomDevices;
using DocuBoard.WPF.Views.Settings.DriverDepot;
using DocuBoard.WPF.Views.Settings.General;
using DocuBoard.WPF.Views.Settings.LicenseManagement;
using DocuBoard.WPF.Views.Settings.Monitoring;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings;
using DocuBoard.WPF.Views.Settings.PleasantPasswordServer;
using DocuBoard.WPF.Views.Settings.PortalWebservice;
using DocuBoard.WPF.Views.Settings.Webservice;
using DocuBoard.WPF.Views.Settings.PrinterCounterReading.PrinterCounterReadingPage;
using DocuBoard.WPF.Views.Settings.ZenvirixAgent;
using DocuBoard.WPF.Views.Settings.ZenvirixAgent.AgentShortcuts;
using DocuBoard.WPF.Views.Settings.BrimeVanApisSettings;
using DocuBoard.WPF.Views.Settings.SupRemoSettings;
using DocuBoard.WPF.Views.WinUpdates.Views;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Diagnostics;
using System.Windows.Media.Imaging;
using WindowSettings = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings;
using DocuBoard.WPF.Views.SupRemo;
using DocuBoard.WPF.Views.ServiceMode;
using TaldaLia.Bradefen.WebServices.Entities.Enums.SystemCareCenter;
using DocuBoard.WPF.Views.SystemCareCenter.Restart;
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Bradefen.Interfaces.Administration.Logins;
using DocuBoard.WPF.Views.AntivirusPolicyManagement;
using DocuBoard.WPF.Views.GDataDashboard;

namespace DocuBoard.WPF.Views.Monitoring.MonitoringShell
{
    /// <summary>
    /// Conductor holding one active content view model, the one for the current navigation tree
    /// selection. It also implements IHandle so the open-action counter is refreshed whenever an
    /// OnGDataThreatInteraction event is published.
    /// </summary>
    public class MonitoringShellViewModel : Conductor<object>, IShellNavigationItem,
        IHandle<OnGDataThreatInteraction>
    {
        /// <summary>
        /// Caption passed to every error message box raised from this view model.
        /// </summary>
        private const string Error = "Error";

        private readonly IEventAggregator _eventAggregator;
        private readonly IUserRightsService _userRightsService;
        private readonly IWebAccountService _webAccountService;
        private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
        private readonly IAssetManagementAntivirusProductService _antivirusProductService;
        private readonly IRMMAgentUpdateGroupService _rmmAgentUpdateGroupService;
        private readonly IMessageManager _messageManager;
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly IWindowManager _windowManager;
        private readonly IAppSettingsService _appSettingsService;
        /// <summary>
        /// Written only through the CustomerNavigationTreeViewModel setter, so the PropertyChanged
        /// subscription on its BasicNavigationTreeViewModel stays in step with the stored
        /// reference.
        /// </summary>
        private CustomerNavigationTreeViewModel _customerNavigationTreeViewModel;
        private bool _isSelected;
        /// <summary>
        /// Assigned by Initialize; stays null until then, so ShowHomeScreen depends on Initialize
        /// having run first.
        /// </summary>
        private Action _showHomeScreen;
        private bool _hasSupRemoModuleRight;
        private bool _windowsUpdateEnabled;
        /// <summary>
        /// Holds the instance returned by the fluent SetRequiredLicenses/SetRequiredRights chain in
        /// the constructor, not the raw injected handler.
        /// </summary>
        private readonly DocuBoard.WPF.Setup.IAuthenticationHandler _authenticationHandler;
        private bool _hasCreateCheckRight;
        private bool _hasManageAntivirRight;
        private bool _hasManageScriptRight;
        /// <summary>
        /// Backing field for GDataActionCount. It is written from a thread-pool task in Initialize
        /// and from HandleAsync.
        /// </summary>
        private int _gDataActionCount;
        private bool _agentUpdateAvailable;
        private bool _isFalconSecureEnabled;
        private bool _isEnabled;

        /// <summary>
        /// The order of steps matters. The handler must be configured before InitCommands and the
        /// rights checks read it, and HasBackupRequirements and IsEnabled are read synchronously
        /// before CheckRights starts its asynchronous work.
        /// </summary>
        public MonitoringShellViewModel(IMessageManager messageManager, IWindowManager windowManager, IMonitoringCheckService monitoringCheckService,
            IEventAggregator eventAggregator, IUserRightsService userRightsService, IWebAccountService webAccountService, IMonConditionalAssignmentService conditionalAssignmentService, IAuthenticationHandler authenticationHandler, IAssetManagementAntivirusProductService antivirusProductService,
            IRMMAgentUpdateGroupService rmmAgentUpdateGroupService, IAppSettingsService appSettingsService)
        {
            // Subscribing on the UI thread makes HandleAsync run there, so GDataActionCount
            // changes are raised on the dispatcher thread.
            eventAggregator.SubscribeOnUIThread(this);
            _messageManager = messageManager;
            _windowManager = windowManager;
            _monitoringCheckService = monitoringCheckService;
            _eventAggregator = eventAggregator;
            _userRightsService = userRightsService;
            _webAccountService = webAccountService;
            _conditionalAssignmentService = conditionalAssignmentService;
            _antivirusProductService = antivirusProductService;
            _rmmAgentUpdateGroupService = rmmAgentUpdateGroupService;
            _appSettingsService = appSettingsService;
            // The result of the chained calls is stored, so every later HasRight and CheckLicense
            // call runs against the handler with these two licenses and two rights set.
            _authenticationHandler = authenticationHandler
                .SetRequiredLicenses(
                    ApplicationKind.BrimevanPro,
                    ApplicationKind.BrimevanMonitoring)
                .SetRequiredRights(
                    (int)SecurityRight.MonitoringCheckavailableAccess,
                    (int)SecurityRight.MonitoringTemplatesAccess);
            // Command CanExecute rights are captured here once. Rights that change later do not
            // re-enable or disable those commands.
            InitCommands();

            // The && chain short-circuits. The blocking HasRight call only runs when the backup
            // license is present and the login is not a web account; otherwise the flag is false
            // without asking for the right.
            HasBackupRequirements = _authenticationHandler.CheckLicense(LicenseGuids.BrimevanRMMBackup) &&
                                    TicketManager.LoginKind != WebLoginType.WebAccount &&
                                    AsyncContext.Run(() =>
                                        _authenticationHandler.HasRight((int)SecurityRight.BrimevanRmmBackupAccess))
                                        .IsSuccess;
            // Uses the cached right (forceReload defaults to false). RefreshModuleRightsAsync is
            // the path that forces a reload.
            IsEnabled = HasMonitoringModuleRight();
            // CheckRights is async void. It runs until its first await and then returns, so the
            // flags it sets may still be false when the constructor finishes.
            CheckRights();
        }

        /// <summary>
        ///     Command ShowHomeScreen
        /// </summary>
        public ICommand ShowHomeScreenCommand { get; private set; }

        /// <summary>
        /// Shows the AgentDashboardView
        /// </summary>
        public ICommand OpenAgentDashboardCommand { get; private set; }

        /// <summary>
        /// Command OpenLostAndFoundCommand
        /// </summary>
        public ICommand OpenLostAndFoundCommand { get; private set; }

        /// <summary>
        ///     Command OpenDeploymentViewCommand
        /// </summary>
        public ICommand OpenDeploymentViewCommand { get; private set; }

        /// <summary>
        ///     Command OpenAvManagementViewCommand
        /// </summary>
        public ICommand OpenAvManagementViewCommand { get; private set; }

        /// <summary>
        /// Opens the security dashboard as a river window; no right is checked before opening.
        /// </summary>
        public ICommand OpenGDataDashboardCommand { get; private set; }

        /// <summary>
        /// Command OpenWindowsPatchManagementCommand
        /// </summary>
        public ICommand OpenWindowsPatchManagementCommand { get; private set; }

        /// <summary>
        /// CanExecute depends on the system care center overview right, read once in InitCommands.
        /// </summary>
        public ICommand OpenRestartCommand { get; private set; }

        /// <summary>
        /// Takes the MonCheckType as its command parameter. CanCreateCheck filters that type by the
        /// selected device's class.
        /// </summary>
        public ICommand CreateCheckCommand { get; private set; }
        public ICommand CreateJobCommand { get; private set; }
        public ICommand OpenTemplateManagementCommand { get; private set; }
        public ICommand AddCheckTemplatesToDeviceCommand { get; private set; }
        public ICommand OpenBundleManagementCommand { get; private set; }
        public ICommand OpenSettingsCommand { get; private set; }
        public ICommand OpenNotificationSettingsCommand { get; private set; }
        public ICommand OpenSNMPSettingsCommand { get; private set; }
        public ICommand OpenMonSupRemoManagementCommand { get; private set; }
        public ICommand OpenMonServiceModeManagementCommand { get; private set; }
        public ICommand OpenMonJobManagementCommand { get; private set; }
        public ICommand OpenReportManagementCommand { get; private set; }
        public ICommand OpenMonScriptSettingsCommand { get; private set; }
        public ICommand OpenHelpCommand { get; private set; }
        public ICommand OpenCommunityCommand { get; private set; }
        public ICommand OpenCustomerStatisticsCommand { get; private set; }
        public ICommand OpenCometBackupManagementCommand { get; private set; }
        public ICommand OpenFalconSecureCheckCommand { get; private set; }

        /// <summary>
        /// Builds a new BitmapImage from the branding icon on each read of the property.
        /// </summary>
        public BitmapImage HomeScreenIcon => new(ProductBrandingConfig.ProductBranding.ProductIcon);

        /// <summary>
        /// The setter moves the selection-changed handler from the old tree to the new one. Without
        /// the detach, a replaced tree would keep driving ActivateItemAsync here.
        /// </summary>
        public CustomerNavigationTreeViewModel CustomerNavigationTreeViewModel
        {
            get => _customerNavigationTreeViewModel;
            set
            {
                // Both levels are null-checked on the outgoing tree, so clearing or first
                // assignment does not throw.
                if (_customerNavigationTreeViewModel?.BasicNavigationTreeViewModel != null)
                {
                    _customerNavigationTreeViewModel.BasicNavigationTreeViewModel.PropertyChanged -= BasicNavigationTreeViewModelPropertyChanged;
                }

                _customerNavigationTreeViewModel = value;

                // Only the tree itself is null-checked here, so any non-null tree assigned must
                // already have a non-null BasicNavigationTreeViewModel.
                if (_customerNavigationTreeViewModel != null)
                {
                    _customerNavigationTreeViewModel.BasicNavigationTreeViewModel.PropertyChanged += BasicNavigationTreeViewModelPropertyChanged;
                }

                NotifyOfPropertyChange(() => CustomerNavigationTreeViewModel);
            }
        }

        public string Title => LocalizedStrings.Monitoring;

        public ShellSelectedTab TabType => ShellSelectedTab.Monitoring;


        /// <summary>
        /// Set by CheckRights only when the antivirus module right is present. Otherwise it keeps
        /// its previous value, which starts as false.
        /// </summary>
        public bool AgentUpdateAvailable
        {
            get => _agentUpdateAvailable;
            set => Set(ref _agentUpdateAvailable, value);
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(ref _isSelected, value); }
        }

        public bool HasSupRemoModuleRight
        {
            get => _hasSupRemoModuleRight;
            set => Set(ref _hasSupRemoModuleRight, value);
        }

        public bool WindowsUpdateEnabled
        {
            get => _windowsUpdateEnabled;
            set => Set(ref _windowsUpdateEnabled, value);
        }

        public bool HasCreateCheckRight
        {
            get => _hasCreateCheckRight;
            set => Set(ref _hasCreateCheckRight, value);
        }

        public bool HasManageAntivirRight
        {
            get => _hasManageAntivirRight;
            set => Set(ref _hasManageAntivirRight, value);
        }
        
        public bool HasManageScriptRight
        {
            get => _hasManageScriptRight;
            set => Set(ref _hasManageScriptRight, value);
        }
        /// <summary>
        /// Reflects the monitoring module right. It is computed in the constructor and recomputed
        /// with a forced reload by RefreshModuleRightsAsync.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                Set(ref _isEnabled, value);
            }
        }

        /// <summary>
        /// Forces a fresh read of the module right, then restarts CheckRights without awaiting it.
        /// The returned task is already complete, so awaiting callers do not wait for the other
        /// right flags to update.
        /// </summary>
        public Task RefreshModuleRightsAsync()
        {
            IsEnabled = HasMonitoringModuleRight(true);
            CheckRights();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Evaluated once in the constructor. RefreshModuleRightsAsync does not recompute it.
        /// </summary>
        public bool HasBackupRequirements { get; set; }

        public bool Initialized { get; set; }

        public bool IsFalconSecureEnabled
        {
            get => _isFalconSecureEnabled;
            set => Set(ref _isFalconSecureEnabled, value);
        }

        /// <summary>
        /// Exposes the same configured handler instance that the private field holds.
        /// </summary>
        public IAuthenticationHandler AuthenticationHandler => _authenticationHandler;

        /// <summary>
        /// Seven rights are read synchronously, blocking on each async HasRight with
        /// AsyncContext.Run, and captured in lambdas used as CanExecute. Commands created without a
        /// predicate are always executable and do their own right checks when run, if any.
        /// </summary>
        private void InitCommands()
        {
            var supremoManagementRight =
                AsyncContext
                    .Run(() => _authenticationHandler.HasRight((int)SecurityRight.ManageSupremo)).IsSuccess;
            var jobManagementRight = AsyncContext
                .Run(() =>
            _authenticationHandler.HasRight((int)SecurityRight.MonitoringJobsAccess)
                ).IsSuccess;
            var deploymentRight = AsyncContext
                .Run(() =>
                _authenticationHandler.HasRight((int)SecurityRight.BrimevanRmmDeploymentAccess)
                ).IsSuccess;
            var reportManagementRight = AsyncContext
                .Run(() =>
                AuthenticationHandler.HasRight((int)SecurityRight.BrimevanProMonitoringReportAccess)
                ).IsSuccess;
            var serviceModeRight = AsyncContext
                .Run(() =>
                _authenticationHandler.HasRight((int)SecurityRight.ManageServiceMode)).IsSuccess;
            var systemCareCenterRight = AsyncContext
                .Run(() =>
                _authenticationHandler.HasRight((int)SecurityRight.MonitoringSystemCarecenterOverview)).IsSuccess;
            var customerStatisticRight =
                          AsyncContext.Run(() => _authenticationHandler.HasRight((int)SecurityRight.ManageCustomerStatistic)).IsSuccess;

            ShowHomeScreenCommand = new DelegateCommand(ShowHomeScreen);
            OpenAgentDashboardCommand = new DelegateCommand(OpenAgentDashboard);
            OpenLostAndFoundCommand = new DelegateCommand(OpenLostAndFound);
            // The only command whose CanExecute looks at the current tree selection; the others
            // use fixed rights or nothing.
            CreateCheckCommand = new AsyncCommand<MonCheckType>(CreateCheck, CanCreateCheck);
            CreateJobCommand = new AsyncCommand(CreateJob);
            OpenTemplateManagementCommand = new AsyncCommand(OpenTemplateManagement);
            AddCheckTemplatesToDeviceCommand = new AsyncCommand(AddCheckTemplatesToDevice);
            OpenBundleManagementCommand = new AsyncCommand(OpenBundleManagement);
            // Wrapped in a lambda because OpenSettings is static and takes an optional page type
            // that this command leaves null.
            OpenSettingsCommand = new AsyncCommand(() => OpenSettings());
            OpenNotificationSettingsCommand = new DelegateCommand(OpenNotificationSettings);
            OpenSNMPSettingsCommand = new AsyncCommand(OpenSNMPSettings);
            OpenMonSupRemoManagementCommand = new AsyncCommand(OpenMonSupRemoManagement, () => supremoManagementRight);
            OpenMonServiceModeManagementCommand = new AsyncCommand(OpenMonServiceModeManagement, () => serviceModeRight);
            OpenMonJobManagementCommand = new AsyncCommand(OpenMonJobManagement, () => jobManagementRight);
            OpenMonScriptSettingsCommand = new AsyncCommand(OpenMonScriptSettings);
            // Starts the process with the help center link from Links.
            OpenHelpCommand = new DelegateCommand(() => Process.Start(Links.HelpCenter));
            OpenCommunityCommand = new DelegateCommand(OpenCommunity);
            OpenWindowsPatchManagementCommand = new AsyncCommand(OpenWindowsUpdates);
            OpenRestartCommand = new DelegateCommand(OpenRestart, () => systemCareCenterRight);
            OpenDeploymentViewCommand = new DelegateCommand(OpenDeployment, () => deploymentRight);
            OpenAvManagementViewCommand = new DelegateCommand(OpenAvManagementView);
            OpenGDataDashboardCommand = new AsyncCommand(OpenGDataDashboard);
            OpenReportManagementCommand = new DelegateCommand(OpenReportManagement, () => reportManagementRight);
            OpenCustomerStatisticsCommand = new AsyncCommand(OpenCustomerStatistic, () => customerStatisticRight);
            OpenCometBackupManagementCommand = new AsyncCommand(OpenCometBackupManagement);
            OpenFalconSecureCheckCommand = new DelegateCommand(OpenFalconSecureCheck);
        }

        /// <summary>
        /// ShowWindowAsync is not awaited, so the DelegateCommand returns once the window is
        /// requested.
        /// </summary>
        private void OpenReportManagement()
        {
            var viewModel = IoC.Get<ReportEngineContainerViewModel>();
            var settings = WindowSettings.WithSize(1280,720,1280,720);
            _windowManager.ShowWindowAsync(viewModel,settings:settings);
        }

        /// <summary>
        /// Initialize is started without awaiting, so the window appears while data loads. The
        /// catch covers IoC resolution and ShowWindowAsync failures; the forgotten Initialize task
        /// is not observed here.
        /// </summary>
        private async Task OpenCometBackupManagement()
        {
            try
            {
                var viewModel = IoC.Get<DocuBoard.WPF.Views.CometBackup.Views.MainWindow.CometBackupMainViewModel>();
                viewModel.Initialize().Forget();
                var settings = WindowSettings.WithSize(1380, 720, 1380, 720);
                await _windowManager.ShowWindowAsync(viewModel, settings: settings);
            }
            catch (Exception e)
            {
                // The error text joins the message, the inner exception message (empty when there
                // is none) and the stack trace, each on its own line.
                _messageManager.ShowError(e.Message + Environment.NewLine + e.InnerException?.Message + Environment.NewLine + e.StackTrace, Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Requires a selected device. With none, the helper shows the select-a-device message and
        /// the method stops before resolving the edit view model.
        /// </summary>
        private void OpenFalconSecureCheck()
        {
            var info = GetSelectedDeviceI3DWithCustomerI3D(true);
            var deviceI3D = info.DeviceI3D;
            var customerI3D = info.CustomerI3D;
            var deviceClass = info.DeviceClass;
            if (deviceI3D == 0)
            {
                return;
            }

            var viewModel = IoC.Get<DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.FalconSecureCheckEditViewModel>();
            viewModel.InitializeCreate(deviceI3D, customerI3D, deviceClass);
            // Opens a resizable 600 by 500 dialog. The task is not awaited, so the command returns
            // immediately.
            _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 600, 500);
        }

        /// <summary>
        ///     checks whether the current user has the monitoring module right
        /// </summary>
        private bool HasMonitoringModuleRight(bool forceReload = false)
        {
            var result = AsyncContext.Run(() => _authenticationHandler.HasRight((int)SecurityRight.MonitoringModuleAccess, forceReload: forceReload));
            return result.IsSuccess;
        }

        /// <summary>
        /// Invokes the callback stored by Initialize; calling it before Initialize throws a
        /// NullReferenceException.
        /// </summary>
        private void ShowHomeScreen()
        {
            _showHomeScreen();
        }

        /// <summary>
        /// The window is requested before Initialize starts, and neither is awaited, so both run
        /// concurrently with the command's return.
        /// </summary>
        private void OpenAgentDashboard()
        {
            var agentDashboard = IoC.Get<AgentDashboardViewModel>();
            var settings = WindowSettings.WithSize(1150, 600, 700, 600);
            _windowManager.ShowWindowAsync(agentDashboard, settings: settings);
            agentDashboard.Initialize().Forget();
        }

        /// <summary>
        /// Unlike OpenAgentDashboard, Initialize is started before the window is shown. Neither is
        /// awaited.
        /// </summary>
        private void OpenDeployment()
        {
            var jobManagementView = IoC.Get<SoftwareDeploymentJobManagementViewModel>();

            jobManagementView.Initialize().Forget();
            var settings = WindowSettings.WithSize(1228, 669, 700, 600);
            _windowManager.ShowWindowAsync(jobManagementView, settings: settings);
        }

        /// <summary>
        /// Both the initialization and the river window are fire-and-forget, so the command
        /// completes immediately.
        /// </summary>
        private void OpenAvManagementView()
        {
            var viewModel = IoC.Get<AntivirusPolicyManagementViewModel>();
            viewModel.Initialize().Forget();
            _windowManager.ShowRiverWindowAsync(viewModel).Forget();
        }

        /// <summary>
        /// Returns the window task, so the AsyncCommand stays busy until ShowRiverWindowAsync
        /// completes. Initialize runs unobserved alongside it.
        /// </summary>
        private Task OpenGDataDashboard()
        {
            var viewModel = IoC.Get<GDataSecurityDashboardViewModel>();
            viewModel.Initialize().Forget();
            return _windowManager.ShowRiverWindowAsync(viewModel);
        }

        /// <summary>
        /// Same pattern as OpenGDataDashboard: Initialize is forgotten and the river window task is
        /// returned to the command.
        /// </summary>
        private Task OpenWindowsUpdates()
        {
            var manangementViewModel = IoC.Get<WindowsUpdateManagementViewModel>();
            manangementViewModel.Initialize().Forget();
            return _windowManager.ShowRiverWindowAsync(manangementViewModel);
        }

        /// <summary>
        /// CanExecute for this command is the system care center right captured in InitCommands; no
        /// further check happens here.
        /// </summary>
        private void OpenRestart()
        {
            var restartDevicesOverview = IoC.Get<RestartDevicesOverviewViewModel>();
            var settings = WindowSettings.WithSize(1500, 806, 1000, 603);
            _windowManager.ShowWindowAsync(restartDevicesOverview, settings: settings);
            restartDevicesOverview.Initialize().Forget();
        }
        
        private void OpenLostAndFound()
        {
            var lostAndFoundList = IoC.Get<LostAndFoundListViewModel>();
            var settings = WindowSettings.WithSize(1150, 700, 800, 600);
            _windowManager.ShowWindowAsync(lostAndFoundList, settings: settings);
            lostAndFoundList.Initialize().Forget();
        }

        /// <summary>
        /// Passes false so no message box pops up when WPF re-queries CanExecute. With no device
        /// selected it returns true, so the command stays clickable and CreateCheck then shows the
        /// message. Linux devices are limited to Linux-supported types, Mac devices to
        /// Mac-supported types, and any other class allows every type. Example: a Mac device and a
        /// type for which IsMacSupported is false gives false.
        /// </summary>
        private bool CanCreateCheck(MonCheckType arg)
        {
            var info = GetSelectedDeviceI3DWithCustomerI3D(false);
            const int unsetId = 0;
            var deviceI3D = info.DeviceI3D;
            var deviceClass = info.DeviceClass;
            if (deviceI3D == unsetId)
            {
                return true;
            }

            if (deviceClass == Links.LinuxDeviceShortText)
            {
                return MonCheckTypeHelper.IsLinuxSupported(arg);
            }

            return deviceClass != Links.MacDeviceShortText || MonCheckTypeHelper.IsMacSupported(arg);
        }

        /// <summary>
        /// The right gate depends on the login kind. Web accounts need WebAccountManageMonResults
        /// and get an explicit read-only message; other logins ask the handler for the check right,
        /// passing true and the right's name, and stop silently on failure.
        /// </summary>
        private async Task CreateCheck(MonCheckType type)
        {
            if (TicketManager.LoginKind == WebLoginType.WebAccount)
            {
                var webAccountHasRequestedRight =
                    await _webAccountService.WebAccountHasRequestedRight((int)SecurityRight.WebAccountManageMonResults);
                if (!webAccountHasRequestedRight.Data)
                {
                    _messageManager.ShowError(
                        LocalizedStrings.ReadonlyUserIsNotAllowedToCreateOrUpdateCheck,
                        Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                var hasRight = await AuthenticationHandler.HasRight((int)SecurityRight.MonitoringCheckavailableAccess, true, nameof(SecurityRight.MonitoringCheckavailableAccess));
                if (!hasRight.IsSuccess)
                {
                    return;
                }
            }

            // Only runs after the right gate passes, so a user without the right sees no
            // select-a-device message.
            var info = GetSelectedDeviceI3DWithCustomerI3D(true);
            var deviceI3D = info.DeviceI3D;
            var customerI3D = info.CustomerI3D;
            var deviceClass = info.DeviceClass;
            if (deviceI3D == 0)
            {
                return;
            }

            MonCheckEditHelper.ShowCreateCheckView(type, deviceI3D, customerI3D, deviceClass);
        }

        /// <summary>
        /// Needs a selected device and checks no right itself. The edit view model is initialized
        /// with the device's customer as a one-item list before the job is attached, then shown as
        /// a river dialog.
        /// </summary>
        private async Task CreateJob()
        {
            var info = GetSelectedDeviceI3DWithCustomerI3D(true);
            var deviceI3D = info.DeviceI3D;
            var customerI3D = info.CustomerI3D;

            if (deviceI3D == 0)
            {
                return;
            }

            var jobEditViewModel = IoC.Get<MonJobEditViewModel>();
            await jobEditViewModel.Initialize((true, false, customerI3D.ObjectToList()));

            // A new MonJob carries only the device id. It is wrapped with the conditional
            // assignment service so the edit dialog can work with assignments.
            var monJobModel = new MonJobModel(new MonJob { DeviceI3D = deviceI3D }, _conditionalAssignmentService);
            jobEditViewModel.EditJob(monJobModel);
            await _windowManager.ShowRiverDialogAsync(jobEditViewModel);
        }

        /// <summary>
        /// Awaits each right in sequence, so the bound flags switch on one after another. Callers
        /// do not await it, because the method is async void.
        /// </summary>
        private async void CheckRights()
        {
            var hasRightResult = await AuthenticationHandler.HasRight((int)SecurityRight.SupremoModuleAccess);
            HasSupRemoModuleRight = hasRightResult.IsSuccess;
            var hasWindowsUpdateRightResult = await AuthenticationHandler.HasRight((int)SecurityRight.ManageWindowsUpdateModuleAccess);
            // Windows update needs both the module right and the Features.WindowsUpdate flag. With
            // the feature off the flag stays false whatever the right.
            WindowsUpdateEnabled = hasWindowsUpdateRightResult.IsSuccess && Features.WindowsUpdate;
            HasCreateCheckRight =
                (await AuthenticationHandler.HasRight((int)SecurityRight.MonitoringCheckavailableAccess)).IsSuccess;
            HasManageAntivirRight =
                (await AuthenticationHandler.HasRight((int)SecurityRight.MonitoringManageAntivirChecksAccess)).IsSuccess;
            HasManageScriptRight =
                    (await AuthenticationHandler.HasRight((int)SecurityRight.ManageScriptsAccess)).IsSuccess;
            // The agent update query only runs with the antivirus module right, so users without
            // it cause no call to the update group service.
            var hasAVRight = await AuthenticationHandler.HasRight((int)SecurityRight.ManageAntivirModuleAccess);
            if (hasAVRight.IsSuccess)
            {
                AgentUpdateAvailable = await _rmmAgentUpdateGroupService.RMMAgentUpdateAvailable();
            }
        }

        /// <summary>
        /// Same web-account and handler gate as AddCheckTemplatesToDevice. Here the management view
        /// is initialized with false and not awaited, then shown as a non-modal window.
        /// </summary>
        private async Task OpenTemplateManagement()
        {
            if (TicketManager.LoginKind == WebLoginType.WebAccount)
            {
                var webAccountHasRequestedRight =
                    await _webAccountService.WebAccountHasRequestedRight((int)SecurityRight.WebAccountManageTemplates);
                if (!webAccountHasRequestedRight.Data)
                {
                    _messageManager.ShowError(
                        LocalizedStrings.ReadonlyUserIsNotAllowedToCreateOrUpdateCheckTemplates,
                        Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                var hasRight = await AuthenticationHandler.HasRight((int)SecurityRight.MonitoringTemplatesAccess, true, nameof(SecurityRight.MonitoringTemplatesAccess));
                if (!hasRight.IsSuccess)
                {
                    return;
                }
            }

            // A fresh instance is resolved from IoC on each call, and Initialize is not awaited,
            // so the window can appear before its data is loaded.
            var viewModel = IoC.Get<MonitoringCheckTemplateManagementViewModel>();
            var settings = WindowSettings.WithSize(1150, 600, 700, 600);
            viewModel.Initialize(false).Forget();
            await _windowManager.ShowWindowAsync(viewModel, settings: settings);
        }

        /// <summary>
        /// After the template-right gate and a required device, the template list is shown as a
        /// dialog in selection mode (Initialize(true), awaited first). Only a true dialog result
        /// continues; false or null cancels. Example: templates with MonCheck.I3D 5 and 9 selected
        /// for device 42 produce DTOs (42,5) and (42,9), and one OnMonCheckCreated is published per
        /// assignment the service returns.
        /// </summary>
        private async Task AddCheckTemplatesToDevice()
        {
            if (TicketManager.LoginKind == WebLoginType.WebAccount)
            {
                var webAccountHasRequestedRight =
                    await _webAccountService.WebAccountHasRequestedRight((int)SecurityRight.WebAccountManageTemplates);
                if (!webAccountHasRequestedRight.Data)
                {
                    _messageManager.ShowError(
                        LocalizedStrings.ReadonlyUserIsNotAllowedToCreateOrUpdateCheckTemplates,
                        Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                var hasRight = await AuthenticationHandler.HasRight((int)SecurityRight.MonitoringTemplatesAccess, true, nameof(SecurityRight.MonitoringTemplatesAccess));
                if (!hasRight.IsSuccess)
                {
                    return;
                }
            }
            var info = GetSelectedDeviceI3DWithCustomerI3D(true);
            var deviceI3D = info.DeviceI3D;
            if (deviceI3D == 0)
            {
                return;
            }

            var viewModel = IoC.Get<MonitoringCheckTemplateManagementViewModel>();
            var settings = WindowSettings.WithSize(1150, 600, 700, 600);
            await viewModel.Initialize(true);
            var result = await _windowManager.ShowDialogAsync(viewModel, settings: settings);
            // ShowDialogAsync returns a nullable bool, so the comparison with true treats both
            // false and null as cancel.
            if (result != true)
            {
                return;
            }

            //Save MonCheckToDeviceAssignments
            var savedAssignmentsResult = await _monitoringCheckService.SaveOrUpdateMonCheckToDeviceAssignments(
                viewModel.CheckTemplates.Where(x => x.IsSelected).Select(x =>
                    new MonCheckToDeviceAssignmentDTO
                    {
                        DeviceI3D = deviceI3D,
                        MonCheckI3D = x.MonCheck.I3D
                    }).ToList());
            // Each returned assignment is matched back to its template by MonCheckI3D with First.
            // Any returned id must belong to a template in CheckTemplates, or First throws.
            foreach (var savedAssignment in savedAssignmentsResult.Data)
            {
                _eventAggregator.PublishOnUIThreadAsync(new OnMonCheckCreated(viewModel.CheckTemplates
                    .First(x => x.MonCheck.I3D == savedAssignment.MonCheckI3D).MonCheck.ToDto(), savedAssignment)).Forget();
            }
        }

        /// <summary>
        /// Bundle management is gated by the same template rights and uses the same read-only
        /// message as template management.
        /// </summary>
        private async Task OpenBundleManagement()
        {
            if (TicketManager.LoginKind == WebLoginType.WebAccount)
            {
                var webAccountHasRequestedRight =
                    await _webAccountService.WebAccountHasRequestedRight((int)SecurityRight.WebAccountManageTemplates);
                if (!webAccountHasRequestedRight.Data)
                {
                    _messageManager.ShowError(
                        LocalizedStrings.ReadonlyUserIsNotAllowedToCreateOrUpdateCheckTemplates,
                        Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                var hasRight = await AuthenticationHandler.HasRight((int)SecurityRight.MonitoringTemplatesAccess, true, nameof(SecurityRight.MonitoringTemplatesAccess));
                if (!hasRight.IsSuccess)
                {
                    return;
                }
            }

            var viewModel = IoC.Get<MonitoringCheckBundleManagementViewModel>();
            var settings = WindowSettings.WithSize(1280, 768, 1280, 768);
            viewModel.Initialize().Forget();
            await _windowManager.ShowWindowAsync(viewModel, settings: settings);
        }

        /// <summary>
        /// Method that will return the selected device i3d and the customer i3d that the device belongs to. If not available it will return 0,0
        /// </summary>
        private (int DeviceI3D, int CustomerI3D, string DeviceClass) GetSelectedDeviceI3DWithCustomerI3D(bool showMessage = true)
        {
            // Null before Initialize has attached a tree or when nothing is selected. No pattern
            // matches null, so the method goes to the fallback.
            var selectedItemVm = CustomerNavigationTreeViewModel?.BasicNavigationTreeViewModel?.SelectedTreeItemViewModel;
            switch (selectedItemVm)
            {
                case MonDeviceTreeItemViewModel selectedDeviceVm:
                    return (selectedDeviceVm.Device.I3D, selectedDeviceVm.Device.CustomerI3D, selectedDeviceVm.Device.DeviceClass);
                case MonCustomerSiteTreeItemViewModel { ContentViewModel: CustomerSiteDeviceOverviewTabsViewModel { SelectedDevice: not null } customerSiteDeviceOverview }:
                    return (customerSiteDeviceOverview.SelectedDevice.DeviceI3D, customerSiteDeviceOverview.SelectedDevice.CustomerI3D, customerSiteDeviceOverview.SelectedDevice.DeviceClass);
                    
                case MonAllCustomersTreeItemViewModel { ContentViewModel: CheckResultsDashboardViewModel dashboardVm }:
                    // SelectedTab is dereferenced without a null check, so a dashboard matched
                    // here must have a selected tab.
                    switch (dashboardVm.SelectedTab.ViewModel)
                    {
                        case CustomerResultsOverviewViewModel { SelectedDevice: not null } customerResultsOverview:
                            return (customerResultsOverview.SelectedDevice.DeviceI3D, customerResultsOverview.SelectedDevice.CustomerI3D, customerResultsOverview.SelectedDevice.DeviceClass);
                        case CustomerSiteDeviceOverviewTabsViewModel { SelectedDevice: not null } customerSiteDeviceOverview:
                            return (customerSiteDeviceOverview.SelectedDevice.DeviceI3D, customerSiteDeviceOverview.SelectedDevice.CustomerI3D, customerSiteDeviceOverview.SelectedDevice.DeviceClass);
                        case ListViewViewModel { SelectedDevice: not null } dashboardListViewVm:
                            return (dashboardListViewVm.SelectedDevice.DeviceI3D, dashboardListViewVm.SelectedDevice.CustomerI3D, dashboardListViewVm.SelectedDevice.DeviceClass);
                    }
                    // Reached when the active tab is of another type or has no selected device;
                    // the method then goes to the message and the zero result.
                    break;
                case MonCustomerTreeItemViewModel { ContentViewModel: CheckResultsDashboardViewModel customerChecksVm }:
                    switch (customerChecksVm.SelectedTab.ViewModel)
                    {
                        case CustomerSiteDeviceOverviewTabsViewModel { SelectedDevice: not null } customerSiteDeviceOverview:
                            return (customerSiteDeviceOverview.SelectedDevice.DeviceI3D, customerSiteDeviceOverview.SelectedDevice.CustomerI3D, customerSiteDeviceOverview.SelectedDevice.DeviceClass);
                        case CustomerResultsOverviewViewModel { SelectedDevice: not null } customerResultsOverview:
                            return (customerResultsOverview.SelectedDevice.DeviceI3D, customerResultsOverview.SelectedDevice.CustomerI3D, customerResultsOverview.SelectedDevice.DeviceClass);
                        case ListViewViewModel { SelectedDevice: not null } customerListViewVm:
                            return (customerListViewVm.SelectedDevice.DeviceI3D, customerListViewVm.SelectedDevice.CustomerI3D, customerListViewVm.SelectedDevice.DeviceClass);
                    }
                    break;
                // Dashboard-parent items only accept a site-device overview tab; results-overview
                // and list-view tabs fall through.
                case MonDashboardParentTreeItemViewModel { ContentViewModel: CheckResultsDashboardViewModel dashboardVm}:
                    switch (dashboardVm.SelectedTab.ViewModel)
                    {
                        case CustomerSiteDeviceOverviewTabsViewModel { SelectedDevice: not null } customerSiteDeviceOverview:
                            return (customerSiteDeviceOverview.SelectedDevice.DeviceI3D, customerSiteDeviceOverview.SelectedDevice.CustomerI3D, customerSiteDeviceOverview.SelectedDevice.DeviceClass);
                    }
                    break;
            }

            // CanCreateCheck passes false because it runs on every CanExecute query; the command
            // handlers pass true.
            if (showMessage)
            {
                _messageManager.ShowError(LocalizedStrings.MonitoringShellViewModel_GetSelectedDeviceI3DWithCustomerI3D_BitteWählenSieEinGerätImBaumAus, Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // Zero device id is the sentinel each caller tests before continuing.
            return (0, 0, Links.EmptyString);
        }

        /// <summary>
        /// Static and resolves everything through IoC, including the window manager, so it can open
        /// settings without a shell instance. Pages are added as category headers followed by their
        /// pages, and SetTagsForCategories relies on that order. Web-account logins get only the
        /// general block, password change, webservice, the other header and About.
        /// </summary>
        public static async Task OpenSettings(Type? selectPageType = null)
        {
            var viewModel = IoC.Get<SettingsViewModel>();
            var pages = new List<SettingsPage>();

            pages.Add(new GeneralSettingspage());
            pages.Add(IoC.Get<GeneralSettingsViewModel>());

            // Any exception in this block is swallowed. Pages added before the failure stay, the
            // rest of the block is skipped, and the page list continues after it.
            try
            {
                if (TicketManager.LoginKind != WebLoginType.WebAccount)
                {
                    var rightsResult = await IoC.Get<IUserRightsService>().GetRightsFromCurrentUser(false);

                    pages.Add(new ZenvirixAgentSettingspage());
                    pages.Add(IoC.Get<AgentConfigurationViewModel>());
                    pages.Add(IoC.Get<AgentInterfaceConfigurationViewModel>());
                    pages.Add(IoC.Get<AgentShortcutsViewModel>());

                    pages.Add(new MonitoringSettingspage());
                    pages.Add(IoC.Get<MonitoringSettingsViewModel>());
                    pages.Add(IoC.Get<SystemViewModel>());

                    //Config management
                    pages.Add(new ConfigurationSettingspage());
                    pages.Add(IoC.Get<ActiveDirectorySettingsViewModel>());
                    pages.Add(IoC.Get<BackupSettingsViewModel>());
                    // Printer counter reading is listed only when its feature flag is on; the same
                    // applies to the driver depot page further down.
                    if (Features.PrinterCounter)
                    {
                        pages.Add(IoC.Get<PrinterCounterReadingViewModel>());
                    }
                    pages.Add(IoC.Get<CustomDeviceSettingsViewModel>());
                    pages.Add(IoC.Get<CustomCategoryColumnSettingsViewModel>());

                    pages.Add(new SecuritySettingspage());
                }

                pages.Add(IoC.Get<ChangeUserPasswordViewModel>());

                if (TicketManager.LoginKind != WebLoginType.WebAccount)
                {
                    pages.Add(IoC.Get<LicenseSettingViewModel>());
                    pages.Add(IoC.Get<PleasantPasswordServerViewModel>());

                    pages.Add(new ConnectionSettingspage());
                    pages.Add(IoC.Get<PortalWebserviceSettingsViewModel>());
                    pages.Add(IoC.Get<SupRemoSettingsViewModel>());
                    pages.Add(IoC.Get<BrimeVanApisSettingsViewModel>());
                }
            }
            catch { }

            pages.Add(IoC.Get<WebserviceSettingsViewModel>());

            pages.Add(new OtherSettingspage());
            if (TicketManager.LoginKind != WebLoginType.WebAccount)
            {
                if (Features.DriverDepot)
                {
                    pages.Add(IoC.Get<DriverDepotSettingsViewModel>());
                }
            }

            pages.Add(IoC.Get<AboutViewModel>());

            // Runs after the list is complete, so each header gathers tags from the final page
            // order.
            SetTagsForCategories(pages);

            var settings = WindowSettings.WithSize(1300, 785, 1300, 785);
            viewModel.SetPages(pages.ToArray());

            // Matching is by exact runtime type against the view model's Items after SetPages.
            // When no page matches, the selection stays at the view model's default.
            if (selectPageType != null)
            {
                var pageToSelect = viewModel.Items.FirstOrDefault(p => p.GetType() == selectPageType);
                if (pageToSelect != null)
                {
                    viewModel.SelectedPage = pageToSelect;
                }
            }

            var windowManager = IoC.Get<IWindowManager>();
            await windowManager.ShowDialogAsync(viewModel, settings: settings);
        }

        /// <summary>
        /// For each page with CanBeSelected false, appends the Tags of the following selectable
        /// pages, stopping at the next non-selectable page or the end; selectable pages are left
        /// unchanged. Example: [H1(a), P1(x), P2(y), H2(b), P3(z)] gives H1 tags a,x,y and H2 tags
        /// b,z. Concat needs non-null Tags on every page involved.
        /// </summary>
        private static void SetTagsForCategories(List<SettingsPage> pages)
        {
            for (var i = 0; i < pages.Count; i++)
            {
                SettingsPage currentPage = pages[i];
                if (!currentPage.CanBeSelected)
                {
                    for (var j = i + 1; j < pages.Count; j++)
                    {
                        if (!pages[j].CanBeSelected)
                        {
                            // The next non-selectable page starts a new category, so its pages
                            // must not be merged into the current header.
                            break;
                        }
                        currentPage.Tags = currentPage.Tags.Concat(pages[j].Tags).ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// The dialog task is forgotten, so the DelegateCommand returns while the dialog is still
        /// open.
        /// </summary>
        private void OpenNotificationSettings()
        {
            var notificationSettingsViewModel = IoC.Get<NotificationSettingsViewModel>();
            notificationSettingsViewModel.Initialize();
            var settings = WindowSettings.WithSize(1100, 602, 500, 300);
            _windowManager.ShowDialogAsync(notificationSettingsViewModel, settings: settings).Forget();
        }

        /// <summary>
        /// Unlike notification settings, the dialog is awaited, so the AsyncCommand stays busy
        /// until it closes.
        /// </summary>
        private async Task OpenSNMPSettings()
        {
            var snmpSettingsVm = IoC.Get<SnmpSettingsViewModel>();
            snmpSettingsVm.Initialize();
            var settings = WindowSettings.WithSize(980, 602, 500, 300);
            await _windowManager.ShowDialogAsync(snmpSettingsVm, settings: settings);
        }

        /// <summary>
        /// The command is enabled only with the supremo management right captured in InitCommands;
        /// Initialize is not awaited before the window opens.
        /// </summary>
        private async Task OpenMonSupRemoManagement()
        {
            var supremoManagementView = IoC.Get<SupRemoConfigurationViewModel>();
            var settings = WindowSettings.WithSize(980, 602, 500, 300);
            supremoManagementView.Initialize().Forget();
            await _windowManager.ShowWindowAsync(supremoManagementView, settings: settings);
        }

        /// <summary>
        /// Enabled only with the service-mode right captured in InitCommands; initialization runs
        /// unobserved while the window opens.
        /// </summary>
        private async Task OpenMonServiceModeManagement()
        {
            var serviceModeManagementViewModel = IoC.Get<ServiceModeManagementViewModel>();
            var settings = WindowSettings.WithSize(980, 602, 500, 300);
            serviceModeManagementViewModel.Initialize().Forget();
            await _windowManager.ShowWindowAsync(serviceModeManagementViewModel, settings: settings);
        }

        /// <summary>
        /// Enabled only with the job-access right captured in InitCommands; the returned
        /// river-window task keeps the command busy.
        /// </summary>
        private async Task OpenMonJobManagement()
        {
            var viewModel = IoC.Get<MonJobManagementViewModel>();
            viewModel.Initialize().Forget();
            await _windowManager.ShowRiverWindowAsync(viewModel);
        }

        private async Task OpenMonScriptSettings()
        {
            var scriptSettingsViewModel = IoC.Get<ScriptSettingsViewModel>();
            scriptSettingsViewModel.Initialize();
            var settings = WindowSettings.WithSize(1050, 700, 500, 300);
            await _windowManager.ShowDialogAsync(scriptSettingsViewModel, settings: settings);
        }

        private void OpenCommunity()
        {
            Process.Start(Links.CommunityTool);
        }

        /// <summary>
        /// Initialize is awaited before the fixed 669 by 669 dialog opens, so the statistics are
        /// loaded when it appears.
        /// </summary>
        private async Task OpenCustomerStatistic()
        {
            var viewModel = IoC.Get<CustomerStatisticsViewModel>();
            var settings = WindowSettings.WithSize(669, 669, 669, 669);
            await viewModel.Initialize();
            await _windowManager.ShowDialogAsync(viewModel, settings: settings);
        }

        /// <summary>
        /// Must be called once by the shell before the tab is used. It stores the home-screen
        /// callback and assigns the tree through the property so the selection handler is attached.
        /// The counter and the Falcon settings load on a thread-pool task that is not awaited; if
        /// the count call throws, LoadFalconSettings is not reached.
        /// </summary>
        public void Initialize(Action showHomeScreen)
        {
            _showHomeScreen = showHomeScreen;
            CustomerNavigationTreeViewModel = IoC.Get<CustomerNavigationTreeViewModel>();
            CustomerNavigationTreeViewModel.Initialize(false);

            Task.Run(async () =>
            {
                GDataActionCount = await _antivirusProductService.GetGDataOpenActionsCount();
                await LoadFalconSettings();
            });
        }

        /// <summary>
        /// Bound count refreshed at startup by Initialize and again each time an
        /// OnGDataThreatInteraction event arrives.
        /// </summary>
        public int GDataActionCount
        {
            get => _gDataActionCount;
            set => Set(ref _gDataActionCount, value);
        }

        /// <summary>
        /// Reacts only to SelectedTreeItemViewModel changes. The current item is deactivated
        /// without closing (false), then the new selection's content becomes the active item.
        /// Neither call is awaited.
        /// </summary>
        private void BasicNavigationTreeViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CustomerNavigationTreeViewModel.BasicNavigationTreeViewModel.SelectedTreeItemViewModel))
            {
                DeactivateItemAsync(ActiveItem, false);
                ActivateItemAsync(CustomerNavigationTreeViewModel.BasicNavigationTreeViewModel?.SelectedTreeItemViewModel?.ContentViewModel);
            }
        }

        /// <summary>
        /// Falcon Secure counts as enabled when the settings have a non-blank FalconNestUrl; a null
        /// config or a blank URL gives false. A failing call is logged and also leaves the flag
        /// false.
        /// </summary>
        private async Task LoadFalconSettings()
        {
            try
            {
                var config = await _appSettingsService.GetFalconApiSettings();
                IsFalconSecureEnabled = !String.IsNullOrWhiteSpace(config?.FalconNestUrl);
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Error while loading the Falcon settings: " + e.Message, e);
                IsFalconSecureEnabled = false;
            }
        }

        /// <summary>
        /// The message content and the cancellation token are not used; every event simply
        /// re-queries the open-action count from the service.
        /// </summary>
        public async Task HandleAsync(OnGDataThreatInteraction message, CancellationToken cancellationToken)
        {
            GDataActionCount = await _antivirusProductService.GetGDataOpenActionsCount();
        }
    }
}
