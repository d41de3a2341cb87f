/*
 * Backs a list-style monitoring dashboard tab whose rows are
 * MonitoringCustomerDashboardOverviewDTO records, each pairing a device with one check result.
 * Initialize must run first: it fills CheckResults and CustomerSiteDtos and reads the locally
 * stored remote-tool flags. The commands built in the constructor then act either on one row or on
 * a list of selected rows passed as the command parameter. Each handler type-checks that
 * parameter, logs and skips anything that is not a row, and then calls the monitoring services or
 * opens dialogs through the window manager. Layout saving is handed off to whoever subscribes to
 * SaveLayoutEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Interfaces.ItPlaner;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Util;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerViewExtensions;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow;
using DocuBoard.WPF.Views.NavigationTree.SupRemo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using DocuBoard.WPF.Views.ServiceMode;
using Zenvirix.DevExpressControls.Controls.DirectNow.RealTime.ConnectionView;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.ListViewDashboard
{
    /// <summary>
    /// A Caliburn Screen, so every property setter goes through Set and raises change notification
    /// for the bound view.
    /// </summary>
    public class ListViewViewModel : Screen, ICheckResultDashboardTab
    {
        private readonly IContextMenuHelper _contextMenuHelper;
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IAuthenticationHandler _authenticationHandler;
        /// <summary>
        /// Replaced as a whole in Initialize; after that, DeleteChecks is the only code here that
        /// removes items from it.
        /// </summary>
        private ObservableCollection<MonitoringCustomerDashboardOverviewDTO> _checkResults;

        private List<CustomerSiteDTO> _customerSiteDtos;
        private readonly IMessageManager _messageManager;
        private readonly IMonitoringCheckBundleService _monitoringCheckBundleService;
        private readonly IMonitoringCheckService _monitoringCheckService;
        /// <summary>
        /// Assign through SelectedDevice rather than this field, because writing the field directly
        /// skips Set and the view is not notified.
        /// </summary>
        public MonitoringCustomerDashboardOverviewDTO _selectedDevice;
        private readonly IWindowManager _windowManager;

        public EventHandler OnRefreshed;

        /// <summary>
        /// Raised by SaveLayout with null event args; nothing happens when no one has subscribed.
        /// </summary>
        public EventHandler SaveLayoutEvent;
        /// <summary>
        /// Both flags stay null until Initialize copies them from the stored TeamviewerSettings.
        /// </summary>
        private bool? _isTeamviewerLocalSetting;
        private bool? _isSupremoLocalSetting;

        /// <summary>
        /// When no layoutKey is passed, the fixed default key is used, so every instance created
        /// that way shares one LayoutKey.
        /// </summary>
        public ListViewViewModel(IAuthenticationHandler authenticationHandler,
            IMessageManager messageManager,
            IWindowManager windowManager,
            IMonitoringCheckService monitoringCheckService,
            IMonitoringCheckBundleService monitoringCheckBundleService,
            IContextMenuHelper contextMenuHelper,
            ILocalInformationStorageService localInformationStorageService,
            string layoutKey = "F285AB7E-4A67-4062-B7FC-33BA441BF085")
        {
            LayoutKey = layoutKey;
            _authenticationHandler = authenticationHandler;
            _messageManager = messageManager;
            _windowManager = windowManager;
            _monitoringCheckService = monitoringCheckService;
            _monitoringCheckBundleService = monitoringCheckBundleService;
            _contextMenuHelper = contextMenuHelper;
            _localInformationStorageService = localInformationStorageService;
            // Must come after the field assignments, because building the DirectNow command
            // dereferences _authenticationHandler.
            InitCommands();
        }

        public List<CustomerSiteDTO> CustomerSiteDtos
        {
            get => _customerSiteDtos;
            set => Set(ref _customerSiteDtos, value);
        }

        public ObservableCollection<MonitoringCustomerDashboardOverviewDTO> CheckResults
        {
            get => _checkResults;
            set => Set(ref _checkResults, value);
        }

        public MonitoringCustomerDashboardOverviewDTO SelectedDevice
        {
            get => _selectedDevice;
            set => Set(ref _selectedDevice, value);
        }

        public bool? IsTeamviewerLocalSetting
        {
            get => _isTeamviewerLocalSetting;
            set => Set(ref _isTeamviewerLocalSetting, value);
        }

        public bool? IsSupremoLocalSetting
        {
            get => _isSupremoLocalSetting;
            set => Set(ref _isSupremoLocalSetting, value);
        }


        public ICommand ShowDetailsCommand { get; set; }

        public ICommand SetImmediateExecutionCommand { get; set; }

        public ICommand ActivateServiceWorkStatusCommand { get; set; }

        public ICommand ShowCheckDetailsCommand { get; set; }

        public ICommand DoubleClickCheckCommand { get; set; }

        public ICommand EditCheckCommand { get; set; }

        public ICommand DeleteCheckResultsCommand { get; set; }

        public ICommand DeleteChecksCommand { get; set; }

        public ICommand AddOkCommand { get; set; }

        public ICommand StartDirectNowConnectionCommand { get; set; }
        public ICommand StartSupRemoConnectionCommand { get; set; }

        public ICommand StartTeamviewerConnectionCommand { get; set; }

        public void SaveLayout()
        {
            SaveLayoutEvent?.Invoke(this, null);
        }


        public string LayoutKey { get; set; }


        /// <summary>
        /// Single-row commands take an object, and multi-selection commands take
        /// IList&lt;object&gt;. The DirectNow and SupRemo commands get a second argument that gates
        /// them. Teamviewer is a synchronous DelegateCommand whose CanExecute checks the row's
        /// Teamviewer client id.
        /// </summary>
        private void InitCommands()
        {
            ShowDetailsCommand = new AsyncCommand<object>(ShowDetailsWindow);
            SetImmediateExecutionCommand = new AsyncCommand<IList<object>>(SetImmediateExecution);
            ActivateServiceWorkStatusCommand = new AsyncCommand<object>(ActivateServiceWorkStatus);
            ShowCheckDetailsCommand = new AsyncCommand<object>(ShowCheckDetails);
            EditCheckCommand = new AsyncCommand<object>(EditCheck);
            DeleteCheckResultsCommand = new AsyncCommand<IList<object>>(DeleteCheckResults);
            DeleteChecksCommand = new AsyncCommand<IList<object>>(DeleteChecks);
            AddOkCommand = new AsyncCommand<IList<object>>(SaveOkResult);
            StartDirectNowConnectionCommand = new AsyncCommand<object>(StartDirectNowConnection,
                _authenticationHandler.HasLicense);
            StartSupRemoConnectionCommand = new AsyncCommand<object>(StartSupRemoConnection,
                Features.SupRemo);
            StartTeamviewerConnectionCommand = new DelegateCommand<object>(StartTeamviewerSession,
                CanStartTeamviewerSession);
        }

        /// <summary>
        /// The incoming list is copied into a new ObservableCollection, so later removals from
        /// CheckResults do not touch the caller's list; siteDtos is stored as given. The Teamviewer
        /// and Supremo flags are both read from the single TeamviewerSettings object.
        /// </summary>
        public void Initialize(IList<MonitoringCustomerDashboardOverviewDTO> checkResults,
            List<CustomerSiteDTO> siteDtos)
        {
            CustomerSiteDtos = siteDtos;
            CheckResults = new ObservableCollection<MonitoringCustomerDashboardOverviewDTO>(checkResults);
            var teamviewerSettings = _localInformationStorageService.LoadLocalInformation<TeamviewerSettings>();
            IsTeamviewerLocalSetting = teamviewerSettings.Teamviewer;
            IsSupremoLocalSetting = teamviewerSettings.Supremo;
        }

        /// <summary>
        /// Opens the modal device-results window for the row and its customer. For a non-row
        /// parameter it logs and returns a completed task, so the command still finishes normally.
        /// </summary>
        public Task ShowDetailsWindow(object parameter)
        {
            if (!(parameter is MonitoringCustomerDashboardOverviewDTO monitoringDeviceOverviewDTO))
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(parameter),
                    new ArgumentException(nameof(parameter), nameof(MonitoringCustomerDashboardOverviewDTO)));
                return Task.CompletedTask;
            }

            var viewModel = new DeviceCheckResultsDetailsViewModel(
                monitoringDeviceOverviewDTO,
                monitoringDeviceOverviewDTO.CustomerI3D);
            var windowSettings = WindowSettings.WithSize(1200, 900, 1200, 900);

            return _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }


        /// <summary>
        /// Handles the rows one at a time and awaits each service call before the next. The service
        /// is called once per row, so two selected rows for the same device queue that device
        /// twice. Non-row items are logged and skipped without stopping the loop.
        /// </summary>
        public async Task SetImmediateExecution(IList<object> parameter)
        {
            foreach (var o in parameter)
            {
                var monitoringDeviceOverviewDTO = o as MonitoringCustomerDashboardOverviewDTO;

                if (monitoringDeviceOverviewDTO == null)
                {
                    DocuBoardLogging.DocuBoardUiLogger.Error(nameof(parameter),
                        new ArgumentException(nameof(parameter),
                            nameof(MonitoringCustomerDashboardOverviewDTO)));
                    continue;
                }

                var monitoringCheckService = IoC.Get<IMonitoringCheckService>();

                await monitoringCheckService.AddMonitoringDevicesForImmediateCheckExecution(
                    monitoringDeviceOverviewDTO.DeviceI3D.ObjectToList());
            }
        }

        /// <summary>
        /// Opens a modal editor prefilled with a service-mode entry for the row's device.
        /// </summary>
        private async Task ActivateServiceWorkStatus(object arg)
        {
            if (!(arg is MonitoringCustomerDashboardOverviewDTO monitoringDeviceOverviewDTO))
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(arg),
                    new ArgumentException(nameof(arg), nameof(MonitoringCustomerDashboardOverviewDTO)));
                return;
            }

            var createView = IoC.Get<ServiceModeEditViewModel>();

            // A CustomerSiteI3D of 0 becomes null, meaning no site. DeviceClass "client" in any
            // letter case maps to Client, and every other value maps to Server; for example,
            // "CLIENT" gives Client and "Workstation" gives Server. The timing window is
            // non-repeating, from now until one hour later.
            createView.Initialize(new MonServiceMode
            {
                CustomerI3D = monitoringDeviceOverviewDTO.CustomerI3D,
                CustomerSiteI3D = monitoringDeviceOverviewDTO.CustomerSiteI3D == 0
                    ? null
                    : monitoringDeviceOverviewDTO.CustomerSiteI3D,
                DeviceCategory = monitoringDeviceOverviewDTO.DeviceClass.Equals("Client",
                        StringComparison.InvariantCultureIgnoreCase)
                    ? ChecklistVirtualObjectKind.Client
                    : ChecklistVirtualObjectKind.Server,
                DeviceI3D = monitoringDeviceOverviewDTO.DeviceI3D,
                TimingSetting = new TimingSetting
                {
                    Repeat = false,
                    StartTime = DateTime.Now,
                    EndTime = DateTime.Now.AddHours(1)
                }
            });

            var windowSettings = WindowSettings.WithSize(450, 350, 450, 350);
            await _windowManager.ShowDialogAsync(createView, null, windowSettings);
        }


        /// <summary>
        /// Loads the check definitions behind the row and opens the device-results window
        /// restricted to them. It passes the check type's name and a true flag along with each
        /// check's id and type.
        /// </summary>
        public async Task ShowCheckDetails(object parameter)
        {
            if (!(parameter is MonitoringCustomerDashboardOverviewDTO device))
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(parameter),
                    new ArgumentException(nameof(parameter), nameof(MonitoringCustomerDashboardOverviewDTO)));
                return;
            }

            // Bundle rows are looked up by check type and their own CheckI3D; every other row is
            // looked up by its own CheckI3D.
            var monCheckFilter = device.CheckType != MonCheckType.Bundle
                ? new MonCheckFilter { I3Ds = device.CheckI3D.ObjectToList() }
                : new MonCheckFilter { I3Ds = device.CheckI3D.ObjectToList(), CheckTypes = device.CheckType.ObjectToList() };

            var checks = await _monitoringCheckService.GetMonChecks(monCheckFilter);

            var viewModel = new DeviceCheckResultsDetailsViewModel(
                device,
                device.CustomerI3D,
                checks.Data.Select(x => new CheckWithResult { CheckI3D = x.I3D, CheckType = x.CheckType }).ToList(),
                device.CheckType.ToString(), true
            );

            var windowSettings = WindowSettings.WithSize(1200, 900, 1200, 900);
            await _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }



        /// <summary>
        /// Opens the create view for a check of the given type on the device, passing the device
        /// class along with the device and customer ids.
        /// </summary>
        private void OpenEditCheckView(MonCheckType checkType, MonitoringDeviceDashboardDTO device)
        {
            MonCheckEditHelper.ShowCreateCheckView(checkType, device.DeviceI3D, device.CustomerI3D,
                device.DeviceClass);
        }

        /// <summary>
        /// The right is checked before the parameter is validated, and a failed check returns
        /// without any message. The device's tree information is fetched by device id, and its
        /// first entry, or null when none comes back, is passed to the connection view model.
        /// </summary>
        private async Task StartDirectNowConnection(object arg)
        {
            var result = await _authenticationHandler.HasRight(20800064);

            if (!result.IsSuccess)
            {
                return;
            }

            if (!(arg is MonitoringCustomerDashboardOverviewDTO monitoringCustomerDashboardOverviewDto))
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(arg),
                    new ArgumentException(nameof(arg),
                        nameof(MonitoringCustomerDashboardOverviewDTO)));
                return;
            }

            var assetManagementDeviceTreeInformationResult = await IoC.Get<IAssetManagementServerService>()
                .GetAssetManagementDeviceTreeInformation(
                    new AssetManagementDeviceTreeInformationFilter
                    {
                        I3Ds = monitoringCustomerDashboardOverviewDto.DeviceI3D.ObjectToList()
                    });

            var connectionViewModel = IoC.Get<DirectNowShellConnectionViewModel>();

            // Initialize is not awaited, so the window opens while the connection setup is still
            // running. The real-time base URL and the current ticket come from static application
            // state.
            connectionViewModel.Initialize(
                assetManagementDeviceTreeInformationResult.Data.FirstOrDefault(),
                ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance.RealTimeBaseUrl,
                TicketManager.Ticket).Forget();

            var windowSettings = WindowSettings.WithSize(1280, 768, 400, 300);
            // Unlike the other handlers, this opens a non-modal window, so the command completes
            // without waiting for the window to close.
            await _windowManager.ShowWindowAsync(connectionViewModel, null, windowSettings);
        }

        /// <summary>
        /// Same flow as the DirectNow handler: the right is checked first, then the parameter is
        /// validated, with silent return on a missing right.
        /// </summary>
        private async Task StartSupRemoConnection(object arg)
        {
            var result = await _authenticationHandler.HasRight(20800059);

            if (!result.IsSuccess)
            {
                return;
            }

            if (!(arg is MonitoringCustomerDashboardOverviewDTO monitoringCustomerDashboardOverviewDto))
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(arg),
                    new ArgumentException(nameof(arg),
                        nameof(MonitoringCustomerDashboardOverviewDTO)));
                return;
            }

            var service = IoC.Get<ISupRemoService>();
            var helper = new SupRemoRemoteControlHelper(service, _messageManager);

            // Not awaited, so the command completes before the remote session start has finished.
            helper.StartSupRemoRemoteSessionAsync(monitoringCustomerDashboardOverviewDto.DeviceI3D).Forget();
        }

        /// <summary>
        /// Passes the row's Teamviewer client id to the shared context-menu helper, which starts
        /// the session.
        /// </summary>
        private void StartTeamviewerSession(object arg)
        {
            if (!(arg is MonitoringCustomerDashboardOverviewDTO monitoringCustomerDashboardOverviewDto))
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(arg),
                    new ArgumentException(nameof(arg),
                        nameof(MonitoringCustomerDashboardOverviewDTO)));
                return;
            }

            _contextMenuHelper.StartTeamviewerSession(monitoringCustomerDashboardOverviewDto.TeamviewerClientId);
        }

        /// <summary>
        /// CanExecute for the Teamviewer command. Any non-row parameter, including null, yields
        /// false and also writes an error log entry on every evaluation.
        /// </summary>
        public bool CanStartTeamviewerSession(object arg)
        {
            if (!(arg is MonitoringCustomerDashboardOverviewDTO monitoringCustomerDashboardOverviewDto))
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(arg),
                    new ArgumentException(nameof(arg),
                        nameof(MonitoringCustomerDashboardOverviewDTO)));
                return false;
            }

            return _contextMenuHelper.CanStartTeamviewerSession(monitoringCustomerDashboardOverviewDto
                .TeamviewerClientId);
        }


        /// <summary>
        /// Opens one dialog for the whole selection. Non-row items are dropped silently here rather
        /// than logged, and an empty selection still opens the dialog with an empty list. Each row
        /// contributes a (check, device, bundle) id tuple.
        /// </summary>
        private async Task SaveOkResult(IList<object> arg)
        {
            var viewModel = IoC.Get<SetCheckOkResultViewModel>();

            viewModel.Initialize(arg.Where(x => x is MonitoringCustomerDashboardOverviewDTO)
                .Cast<MonitoringCustomerDashboardOverviewDTO>()
                .Select(x => (x.CheckI3D, x.DeviceI3D, x.BundleI3D))
                .ToList());

            var windowSettings = WindowSettings.WithSize(550, 400, 400, 300);

            await _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }

        /// <summary>
        /// Deletes the stored results for each row's exact check and device pair, one call per row.
        /// The service result is not inspected, so a failure does not stop the loop, and
        /// CheckResults is left unchanged.
        /// </summary>
        private async Task DeleteCheckResults(IList<object> arg)
        {
            foreach (var o in arg)
            {
                if (!(o is MonitoringCustomerDashboardOverviewDTO monitoringDeviceOverviewDTO))
                {
                    DocuBoardLogging.DocuBoardUiLogger.Error(nameof(o),
                        new ArgumentException(nameof(o), nameof(MonitoringCustomerDashboardOverviewDTO)));
                    continue;
                }

                var result = await IoC.Get<IMonitoringCheckService>().DeleteMonCheckDeviceResults(
                    new MonCheckDeviceResultFilter
                    {
                        CheckI3Ds = monitoringDeviceOverviewDTO.CheckI3D.ObjectToList(),
                        DeviceI3Ds = monitoringDeviceOverviewDTO.DeviceI3D.ObjectToList()
                    });
            }
        }


        private async Task DeleteChecks(IList<object> arg)
        {
            // Only Yes continues; both No and Cancel abort before anything is deleted.
            var result = _messageManager.Show(Localization.Strings.WPF.Localization.Keys.DeleteElementsQuestion,
                Localization.Strings.WPF.Localization.Keys.Confirmation,
                MessageBoxButton.YesNoCancel, MessageBoxImage.None);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Iterates over a snapshot, so the loop stays valid if removing rows from CheckResults
            // also changes the selection list that was passed in.
            foreach (var o in arg.ToList())
            {
                if (!(o is MonitoringCustomerDashboardOverviewDTO device))
                {
                    DocuBoardLogging.DocuBoardUiLogger.Error(nameof(o),
                        new ArgumentException(nameof(o), nameof(MonitoringCustomerDashboardOverviewDTO)));
                    continue;
                }

                var monCheckBundleToCheckAssignments =
                    await _monitoringCheckBundleService.GetMonCheckBundleToCheckAssignments(
                        new MonCheckBundleToCheckAssignmentFilter
                        {
                            CheckI3Ds = device.CheckI3D.ObjectToList()
                        });

                // A check that belongs to any bundle stops the whole loop. For a selection of A, B
                // and C where B is bundled, A is already deleted, while B and C stay untouched.
                if (monCheckBundleToCheckAssignments.Data.Any())
                {
                    _messageManager.ShowError(Localization.Strings.WPF.Localization.Keys.BundleNoManualDeleteNotice,
                        Localization.Strings.WPF.Localization.Keys.Error,
                        MessageBoxButton.OK, MessageBoxImage.Hand);

                    return;
                }

                var deleteChecks = await _monitoringCheckService.DeleteMonChecks(
                    new MonCheckFilter
                    {
                        I3Ds = device.CheckI3D.ObjectToList()
                    });

                // On a service error the row stays in the grid and the remaining rows are not
                // processed.
                if (deleteChecks.IsError)
                {
                    return;
                }

                // Removes only this row object. Rows for the same check on other devices remain in
                // CheckResults.
                CheckResults.Remove(device);
            }
        }

        /// <summary>
        /// Edits the check behind a row. If the id lookup returns exactly one check it is opened
        /// directly; any other count, including zero, goes through a selection dialog.
        /// </summary>
        private async Task EditCheck(object parameter)
        {
            if (!(parameter is MonitoringCustomerDashboardOverviewDTO monitoringDeviceOverviewDTO))
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(nameof(parameter),
                    new ArgumentException(nameof(parameter), nameof(MonitoringCustomerDashboardOverviewDTO)));
                return;
            }

            var monitoringCheckService = IoC.Get<IMonitoringCheckService>();

            var checkResult = await monitoringCheckService.GetMonChecks(
                new MonCheckFilter
                {
                    I3Ds = monitoringDeviceOverviewDTO.CheckI3D.ObjectToList()
                });

            // gibt es mehrere ergebnisse geb ich eine Auswahlm√∂glichkeit raus.
            if (checkResult.Data.Count == 1)
            {
                // Templates are treated as checks from a bundle, which cannot be edited here; the
                // same rule is applied to a check picked in the dialog.
                if (checkResult.Data.First().IsTemplate)
                {
                    _messageManager.ShowError(Localization.Strings.WPF.Localization.Keys.CheckFromBundleNoEditNotice,
                        Localization.Strings.WPF.Localization.Keys.Error,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                MonCheckEditHelper.ShowEditCheckView(new MonCheck(checkResult.Data.First()),
                    monitoringDeviceOverviewDTO.DeviceI3D, monitoringDeviceOverviewDTO.CustomerI3D);
            }
            else
            {
                var checks = checkResult.Data
                    .Select(x => new CheckWithResult
                    { CheckName = x.Name, CheckI3D = x.I3D, IsFromBundle = x.IsTemplate }).ToList();

                var viewModel = new SelectCheckViewModel(checks);

                // Built as an ExpandoObject so the window manager gets a fixed 500-wide,
                // non-resizable window whose height grows with the number of checks listed.
                dynamic windowSettings = new System.Dynamic.ExpandoObject();
                windowSettings.ResizeMode = ResizeMode.NoResize;
                windowSettings.Width = 500;
                windowSettings.Height = SetHeight(checks);
                windowSettings.SizeToContent = SizeToContent.Manual;

                await _windowManager.ShowDialogAsync(viewModel, null, windowSettings);

                // A null selection means the dialog was closed without choosing a check.
                if (viewModel.SelectedCheck == null)
                {
                    return;
                }

                if (viewModel.SelectedCheck.IsFromBundle)
                {
                    _messageManager.ShowError(Localization.Strings.WPF.Localization.Keys.CheckFromBundleNoEditNotice,
                        Localization.Strings.WPF.Localization.Keys.Error,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }

                // The chosen check is reloaded by its own id. The method returns silently on a
                // service error, on null data or on any count other than one.
                var checkResultFromDto = await monitoringCheckService.GetMonChecks(
                    new MonCheckFilter
                    {
                        I3Ds = viewModel.SelectedCheck.CheckI3D.ObjectToList()
                    });

                if (checkResultFromDto.IsError)
                {
                    return;
                }

                if (checkResultFromDto.Data?.Count != 1)
                {
                    return;
                }

                MonCheckEditHelper.ShowEditCheckView(
                    new MonCheck(checkResultFromDto.Data.ToArray().First()), monitoringDeviceOverviewDTO.DeviceI3D,
                    monitoringDeviceOverviewDTO.CustomerI3D);
            }
        }

        /// <summary>
        /// Starts at 80 and adds 18 for each check after the first. For example, 1 check gives 80
        /// and 3 checks give 116, while an empty list also gives 80 because the loop never runs.
        /// </summary>
        public int SetHeight(List<CheckWithResult> checks)
        {
            var height = 80;

            for (var i = 1; i < checks.Count; i++)
            {
                height += 18;
            }

            return height;
        }
    }
}
