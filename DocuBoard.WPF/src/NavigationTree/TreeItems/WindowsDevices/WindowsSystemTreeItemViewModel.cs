/*
 * Backs one device node in the navigation tree. Initialize takes the device record and optional
 * SupRemo, monitoring and script-category data. From these it sets the icon, the BitLocker and
 * agent badges and the description text, and it builds the context menu. Most menu commands are
 * thin wrappers that pass the device to the shared context-menu helper; the script entries build
 * and save a one-shot monitoring job here instead. LoadData adds the child nodes, ContentViewModel
 * lazily creates a Linux or Windows dashboard, and the scheduled-restart flag loads on first read.
 * Initialize must run before LoadData, the commands or ContentViewModel, because they all read
 * Device.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.AssetManagement;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.ServerRack;
using Bradefen.Interfaces.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Services;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Customer;
using DocuBoard.WPF.Views.DeviceDashboards.LinuxDeviceDashboard;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Util;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerViewExtensions;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Device.Restart;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkScan;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Rating;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.SecurityIssues;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software;
using Microsoft.VisualStudio.Threading;
using Zenvirix.Controls.Extensions;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using AsyncContext = Nito.AsyncEx.AsyncContext;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices
{
    public class WindowsSystemTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// The three icons are static, so every instance shares the same bitmap objects. The static
        /// constructor loads and freezes each one a single time.
        /// </summary>
        protected static BitmapImage ServerIcon;
        protected static BitmapImage WorkstationIcon;
        protected static BitmapImage LaptopIcon;
        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly IAssetManagementServerService _browser;
        private readonly IMessageManager _messageManager;
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly IMonJobService _monJobService;
        private readonly IAssetManagementMonScriptService _monScriptService;
        private readonly IReportManager _reportManager;
        private readonly ISupRemoService _supRemoService;
        private readonly IWindowManager _windowManager;
        private object _contentViewModel;
        private string _description;
        private AssetManagementDeviceTreeInformationDTO _device;
        private AssetManagementDalrotiaHasDalrotiaDTO _hasDalrotia;
        private bool _hasRightChangePassword;
        private bool _hasRightStartSession;
        private MonSettingDTO _monSetting;
        private string _osString;
        private ServerRackDeviceImageDTO _serverRackDeviceImage;
        /// <summary>
        /// Created in Initialize. The SupRemo lookup runs at most once, on the first await from
        /// StartRemoteControlSession or RepairSupRemoControl, and the same result is handed out
        /// after that.
        /// </summary>
        private AsyncLazy<SupRemoInformationDTO> _supRemoInformation;
        private SupRemoSettingsDTO _supRemoSettings;
        private readonly IContextMenuHelper _contextMenuHelper;
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IJobScriptParameterService _jobScriptParameterService;
        /// <summary>
        /// Three states: null means not yet known, and the getter of HasRestartScheduled then
        /// starts a load. _restartStatusLoading marks that a load is running, so repeated reads
        /// during the request do not start a second one.
        /// </summary>
        private bool? _hasRestartScheduled;
        private bool _restartStatusLoading;

        public WindowsSystemTreeItemViewModel(IEventAggregator eventAggregator, IReportManager reportManager, IAssetManagementServerService browser, IWindowManager windowManager, IMessageManager messageManager, ISupRemoService supRemoService, IMonJobService monJobService, IAssetManagementMonScriptService monScriptService, IAuthenticationHandler authenticationHandler, IMonitoringCheckService monitoringCheckService, IContextMenuHelper contextMenuHelper, ILocalInformationStorageService localInformationStorageService, IJobScriptParameterService jobScriptParameterService)
            : base(eventAggregator)
        {
            _reportManager = reportManager;
            _browser = browser;
            _windowManager = windowManager;
            _messageManager = messageManager;
            _supRemoService = supRemoService;
            _monJobService = monJobService;
            _monScriptService = monScriptService;
            // The handler returned by SetRequiredLicenses is the one kept. Its HasLicense later
            // decides whether the DirectNow items appear in GenerateContextMenu, and its HasRight
            // calls gate several other menu items.
            _authenticationHandler = authenticationHandler.SetRequiredLicenses(ApplicationKind.BrimevanPro);
            _monitoringCheckService = monitoringCheckService;
            _contextMenuHelper = contextMenuHelper;
            _localInformationStorageService = localInformationStorageService;
            _jobScriptParameterService = jobScriptParameterService;
        }

        static WindowsSystemTreeItemViewModel()
        {
            // Freezing makes each bitmap immutable. WPF can then share it across instances and
            // threads without change tracking, which is why all three icons are frozen right after
            // loading.
            ServerIcon = new BitmapImage(ResourceLinks.SquidInkServer);
            ServerIcon.Freeze();

            WorkstationIcon = new BitmapImage(ResourceLinks.SquidInkWorkstation);
            WorkstationIcon.Freeze();

            LaptopIcon = new BitmapImage(ResourceLinks.SquidInkLaptop);
            LaptopIcon.Freeze();
        }

        public MenuItemViewModel DalrotiaMenuItem { get; }

        public AssetManagementDeviceTreeInformationDTO Device
        {
            get => _device;
            private set
            {
                _device = value;
                // DisplayText is computed from Device.ShortName and has no backing field, so
                // replacing Device must raise DisplayText's change notification itself.
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public string OsString
        {
            set
            {
                _osString = value;
                // Appends to the current Description, with a space before the trimmed OS text.
                // Each assignment of non-blank text appends again; blank or null text only stores
                // the value.
                if (!string.IsNullOrWhiteSpace(_osString)) Description += Constants.Space + _osString.Trim();
            }
            get => _osString;
        }

        public ServerRackDeviceImageDTO ServerRackDeviceImage
        {
            get { return _serverRackDeviceImage; }
            set { Set(ref _serverRackDeviceImage, value); }
        }

        /// <summary>
        /// Reads Device directly, so it needs Initialize to have set a device first.
        /// </summary>
        public override string DisplayText => Device.ShortName;

        public override object ContentViewModel
        {
            get
            {
                // The dashboard is created on the first read only. Later reads return the same
                // instance until the protected setter replaces or clears it.
                if (_contentViewModel == null)
                {
                    // The class string is compared with the LinuxServer description. Any other
                    // class, servers included, gets the Windows dashboard.
                    if (Device.DeviceClass == DeviceClass.LinuxServer.GetDescription())
                    {
                        _contentViewModel = IoC.Get<LinuxDeviceDashboardViewModel>();
                        // The Initialize task is discarded. The getter returns the dashboard at
                        // once while its data is still loading in the background.
                        _ = ((LinuxDeviceDashboardViewModel)_contentViewModel).Initialize(Device);
                    }
                    else
                    {
                        _contentViewModel = IoC.Get<WindowsDeviceDashboardViewModel>();
                        // ServerRackDeviceImage is filled only by LoadData, and only when the
                        // ServerRack feature is on. Whatever it holds when the dashboard is first
                        // created is what gets passed, possibly null.
                        _ = ((WindowsDeviceDashboardViewModel)_contentViewModel).Initialize(Device, ServerRackDeviceImage, true);
                    }
                }

                return _contentViewModel;
            }
            // Derived classes can replace the dashboard here. Setting null makes the next read
            // create and initialize a fresh one.
            protected set => _contentViewModel = value;
        }

        public override string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public AssetManagementDalrotiaHasDalrotiaDTO HasDalrotia
        {
            get => _hasDalrotia;
            set
            {
                // Equal values return early, so ValidateDalrotiaContextMenu runs only on a real
                // change. The menu is then checked before HasDalrotia is announced.
                if (value == _hasDalrotia) return;
                _hasDalrotia = value;
                ValidateDalrotiaContextMenu();
                NotifyOfPropertyChange(() => HasDalrotia);
            }
        }

        /// <summary>
        /// async void adapter, so the menu item can take a parameterless action. The awaited task
        /// does the work.
        /// </summary>
        private async void InstallSupRemoRemoteAgent()
        {
            await InstallSupRemoRemoteAgentAsync();
        }

        private async Task InstallSupRemoRemoteAgentAsync()
        {
            // Without a device there is no I3D to install for. The user sees an error and the case
            // is logged instead of calling the helper.
            if (Device == null)
            {
                _messageManager.ShowError(LocalizedStrings.WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                DocuBoardLogging.DocuBoardBllLogger.Error("Das Device wurde nicht im TreeItemViewModel gefunden. => InstallSupRemoRemoteAgentAsync");
                return;
            }
            await _contextMenuHelper.InstallSupRemoRemoteAgent(Device.I3D, Device.CustomerI3D);
        }

        private async void StartRemoteControlSession()
        {
            // Awaits the lazily loaded SupRemo information. It is the first entry the service
            // returned, or null when there is none. The settings passed in to Initialize are
            // forwarded as well.
            _contextMenuHelper.StartRemoteControlSession(Device, await _supRemoInformation.GetValueAsync(), _supRemoSettings);
        }

        private void StartTeamviewerSession()
        {
            _contextMenuHelper.StartTeamviewerSession(Device.TeamviewerClientId);
        }

        private void EditComment()
        {
            _contextMenuHelper.EditComment(_device.CustomerI3D, _device.I3D);
        }

        private void ConnectRdp()
        {
            _contextMenuHelper.ConnectRdp(DisplayText);
        }

        private async void SelectSiteSync()
        {
            var dialogResult = await _contextMenuHelper.SelectSite(Device);
            // The pattern "is not true" covers both false and a null dialog result. Only an
            // explicit confirmation goes on to reload the tree.
            if (dialogResult is not true)
                return;

            // Clearing and refreshing the parent's children before LoadData rebuilds the sites
            // subtree from scratch rather than adding to the old entries.
            var parent = GetParent<CustomerSitesTreeItemViewModel>();
            parent.Children.Clear();
            parent.Children.Refresh();
            await parent.LoadData();
        }

        private async void SelectNewCustomer()
        {
            var dialogResult = await _contextMenuHelper.SelectNewCustomer(Device);
            if (dialogResult is not true)
                return;

            // Published on the UI thread only after the helper reports a confirmed change. What
            // happens next is up to the subscribers of CustomerOfDeviceChanged.
            await _eventAggregator.PublishOnUIThreadAsync(new CustomerOfDeviceChanged());
        }

        /// <summary>
        /// Same flow as SelectSiteSync, but it opens the site-selection dialog itself at a fixed
        /// 550 by 340 size, with the customer and this single device.
        /// </summary>
        private async Task SelectSite()
        {
            var viewModel = IoC.Get<DeviceCustomerSiteSelectionViewModel>();
            await viewModel.Initialize(_device.CustomerI3D, new List<AssetManagementDeviceTreeInformationDTO> { Device });
            if (await _windowManager.ShowDialogAsync(viewModel, width: 550, height: 340) is true)
            {
                var parent = GetParent<CustomerSitesTreeItemViewModel>();
                parent.Children.Clear();
                parent.Children.Refresh();
                await parent.LoadData();
            }
        }

        private async void DeleteCheckResultsSync()
        {
            await _contextMenuHelper.DeleteCheckResults(Device.I3D);
        }

        /// <summary>
        /// Two lookups come first. The first loads the latest result per check for this device. The
        /// second loads only the checks those results refer to. The user then picks one check, and
        /// only its results for this device are deleted.
        /// </summary>
        private async Task DeleteCheckResults()
        {
            //Alle Checks des Gerätes holen, nach denen aller benutzt werden können
            var deviceCheckResultsResult = await _monitoringCheckService.GetMonCheckDeviceResults(new MonCheckDeviceResultFilter
            {
                DeviceI3Ds = Device.I3D.ObjectToList(),
                OnlyLatest = true
            });
            // Duplicate check IDs are removed before the lookup. Results for checks 4, 4 and 7
            // request checks [4, 7].
            var checksResult = await _monitoringCheckService.GetMonChecks(new MonCheckFilter
            {
                I3Ds = deviceCheckResultsResult.Data.Select(x => x.CheckI3D).Distinct().ToList()
            });
            //Checks in ViewModel umwandeln
            var checks = checksResult.Data.Select(x => new CheckWithResult(null)
            {
                CheckName = x.Name,
                CheckType = x.CheckType,
                CheckI3D = x.I3D
            }).ToList();
            var viewModel = new SelectCheckViewModel(checks);
            // The window settings go to the window manager by property name through the
            // ExpandoObject. With SizeToContent set to Manual, the Height from SetHeight stays in
            // effect instead of the window sizing to its content.
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.MinHeight = 500;
            settings.Height = SetHeight(checks);
            settings.SizeToContent = SizeToContent.Manual;

            _windowManager.ShowDialogAsync(viewModel, null, settings);
            // A null SelectedCheck stops here without calling the delete.
            if (viewModel.SelectedCheck == null)
                return;
            //Checkergebnis löschen
            var checkResultDeleteResult = await IoC.Get<IMonitoringCheckService>().DeleteMonCheckDeviceResults(new MonCheckDeviceResultFilter
            {
                CheckI3Ds = viewModel.SelectedCheck.CheckI3D.ObjectToList(),
                DeviceI3Ds = Device.I3D.ObjectToList(),
            });
            // On a failed delete, the service message is shown under the localized error text. A
            // successful delete shows nothing.
            if (checkResultDeleteResult.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.CustomerResultsOverviewViewModel_DeleteCheckResults_Beim_Löschen_der_Checkergebnisse_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + checkResultDeleteResult.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Height grows by 18 for each check after the first. For 3 checks it is 80 + 2 × 18 = 116.
        /// Zero or one check both give 80.
        /// </summary>
        public int SetHeight(List<CheckWithResult> checks)
        {
            var height = 80;
            for (var i = 1; i < checks.Count; i++)
                height += 18;
            return height;
        }

        private async void CleanOldCheckResultsSync()
        {
            await _contextMenuHelper.CleanOldCheckResults(Device.I3D);
        }

        /// <summary>
        /// Clears old results for this device alone, by passing a one-element I3D list.
        /// </summary>
        private Task CleanOldCheckResults()
        {
            return _monitoringCheckService.ClearOldDeviceCheckResults(Device.I3D.ObjectToList());
        }

        private async void AddOkSync()
        {
            await _contextMenuHelper.AddOk(Device.I3D);
        }

        /// <summary>
        /// Uses the same two lookups as DeleteCheckResults: the latest results for the device, then
        /// the distinct checks behind them. The chosen check is then marked OK through
        /// SaveOkResult.
        /// </summary>
        private async Task AddOk()
        {
            //Alle Checks des Gerätes holen
            var deviceCheckResultsResult = await _monitoringCheckService.GetMonCheckDeviceResults(new MonCheckDeviceResultFilter
            {
                DeviceI3Ds = Device.I3D.ObjectToList(),
                OnlyLatest = true
            });
            var checksResult = await _monitoringCheckService.GetMonChecks(new MonCheckFilter
            {
                I3Ds = deviceCheckResultsResult.Data.Select(x => x.CheckI3D).Distinct().ToList()
            });
            //Checks in ViewModel umwandeln
            var checks = checksResult.Data.Select(x => new CheckWithResult(null)
            {
                CheckName = x.Name,
                CheckType = x.CheckType,
                CheckI3D = x.I3D
            }).ToList();
            var viewModel = new SelectCheckViewModel(checks);
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.MinHeight = 500;
            settings.Height = SetHeight(checks);
            settings.SizeToContent = SizeToContent.Manual;

            _windowManager.ShowDialogAsync(viewModel, null, settings);
            if (viewModel.SelectedCheck == null)
                return;
            // BundleI3D is passed along unchanged. Here it comes from a CheckWithResult built
            // without setting it, so it holds that property's default.
            await SaveOkResult(viewModel.SelectedCheck.CheckI3D, Device.I3D, viewModel.SelectedCheck.BundleI3D);
        }

        private async Task SaveOkResult(int checkI3D, int deviceI3D, int? bundleI3D)
        {
            var viewModel = IoC.Get<SetCheckOkResultViewModel>();
            // The OK dialog takes a list of (check, device, bundle) tuples; here the list has
            // exactly one entry.
            viewModel.Initialize(new List<(int checkI3D, int deviceI3D, int? bundleI3D)> { (checkI3D, deviceI3D, bundleI3D) });
            var windowSettings = WindowSettings.WithSize(550, 400, 400, 300);
            await _windowManager.ShowDialogAsync(viewModel, null, windowSettings);
        }

        private async void SetDeviceForImmediateExecution()
        {
            // Resolves the monitoring service from the container on each call rather than using
            // the injected one. It queues this one device for immediate execution of its checks.
            await IoC.Get<IMonitoringCheckService>().AddMonitoringDevicesForImmediateCheckExecution(Device.I3D.ObjectToList());
        }

        private async void OpenRestartPanel()
        {
            await _contextMenuHelper.OpenRestartPanelAsync(Device.I3D);
        }

        private async Task OpenRestartPanelAsync()
        {
            // Only a confirmed dialog marks the node as having a scheduled restart. That flips the
            // reboot image and re-enables the abort item in the restart submenu.
            var viewModel = IoC.Get<MonDeviceRestartViewModel>();
            viewModel.Initialize(Device.I3D);
            if (await _windowManager.ShowDialogAsync(viewModel, width: 500, height: 309) is true)
            {
                RebootRequiredImage = new BitmapImage(ResourceLinks.MonRestart16);
                HasRestartScheduled = true;
            }
        }

        private async void AbortRestartScheduling()
        {
            await _contextMenuHelper.DoAbortRestart(Device.I3D);
        }

        private async Task DoAbortRestart()
        {
            // Anything but Yes leaves the restart schedule untouched.
            var result = _messageManager.Show(LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Möchten_Sie_wirklich_den_geplanten_Neustart_abbrechen_, LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Neustart_abbrechen, MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Cancels the schedule by sending IsScheduleDeviceRestart false with the current time.
            // The message carries this machine's name.
            var dto = new AssetManagementDeviceRestartUpdateDTO
            {
                I3D = Device.I3D,
                IsScheduleDeviceRestart = false,
                DeviceRestartDateTime = DateTime.Now,
                Message = LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Restart_wurde_in_der_Inventory_abgebrochen_von + Environment.MachineName
            };
            var updateDeviceRestart = await IoC.Get<IAssetManagementServerService>().UpdateAssetManagementDeviceRestart(dto);
            // On a server error the local state is left as it was, so the badge and the abort item
            // still show a scheduled restart.
            if (updateDeviceRestart.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.MonDeviceRestartViewModel_Save_BeimSpeichernDerEinstellungIstFolgenderFehlerAufgetreten01, Environment.NewLine, updateDeviceRestart.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Clearing the image and setting the flag through the property raises the change
            // notification. The abort item reads HasRestartScheduled, so it disables itself after
            // a successful abort.
            RebootRequiredImage = null;
            HasRestartScheduled = false;

            _messageManager.Show(LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Der_Neustart_wurde_erfolgreich_abgrebrochen, LocalizedStrings.MonDeviceTreeItemViewModel_DoAbortRestart_Neustart_abgebrochen, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private async void DeleteDevice()
        {
            await _contextMenuHelper.DeleteDevice(Device.I3D);
        }

        /// <summary>
        /// Public so a parent node can delete this device and inspect the Result itself. No message
        /// is shown here.
        /// </summary>
        public async Task<Result> DeleteDeviceByParent()
        {
            var result = await _browser.DeleteAssetManagementDevices(Device.I3D.ObjectToList());
            return result;
        }

        public void Initialize(AssetManagementDeviceTreeInformationDTO device, SupRemoSettingsDTO supRemoSettings = null, MonSettingDTO monSettingDto = null, List<MonScriptCategoryDTO> scriptCategoryDtos = null)
        {
            // Device is set before anything else, because the icon, Description, CheckAgent and
            // GenerateContextMenu all read it.
            Device = device;
            _monSetting = monSettingDto;
            // Only the factory is stored here; the request runs on first await. It asks for this
            // device's I3D alone and returns the first entry, or null when there is none.
            _supRemoInformation = new AsyncLazy<SupRemoInformationDTO>(async () =>
            {
                var result = await _supRemoService.GetSupRemoInformation(new SupRemoInformationFilter { DeviceI3Ds = device.I3D.ObjectToList() });
                return result.Data.FirstOrDefault();
            });

            _supRemoSettings = supRemoSettings;
            // Lower-casing the class means any class containing the server constant, in any
            // casing, gets the server icon. All other classes are split by IsLaptop.
            if (device.DeviceClass.ToLower().Contains(Constants.Server))
                Image = ServerIcon;
            else
            {
                if (device.IsLaptop)
                    Image = LaptopIcon;
                else
                    Image = WorkstationIcon;
            }

            // Locked percent within 0.005 of 100 shows the lock icon. Any other value above 0.005
            // shows the grey unlocked icon. For example, 50 shows grey. At 0 or below, or when
            // null, the BitLocker badge stays as the base class left it.
            if (device.LockedPercent is > 99.995 and < 100.005)
            {
                BitLockerVisibility = Visibility.Visible;
                BitLockerImage = Lock;
            }
            else if (device.LockedPercent > 0.005)
            {
                BitLockerVisibility = Visibility.Visible;
                BitLockerImage = UnlockedGray;
            }

            // Description is replaced here and later only appended to. For example, device 42 with
            // user "anna " reads as the localized ID label, then "42", a space and "anna".
            // CheckAgent and the OsString setter then append their parts.
            Description = LocalizedStrings.WindowsSystemTreeItemViewModel_Description_Geräte_ID__ + Device.I3D + (string.IsNullOrWhiteSpace(Device.UserName) ? string.Empty : Constants.Space + Device.UserName.Trim());

            CheckAgent();
            // A null SupRemoClientID means no SupRemo client is known for this device; an empty
            // string still counts as present here.
            HasSupRemo = Device.SupRemoClientID != null;
            // The menu is built before AddSupRemoOptions sets the SupRemo rights. Menu predicates
            // that read those properties see the values only if they are evaluated later.
            GenerateContextMenu(scriptCategoryDtos);
            AddSupRemoOptions();
        }

        private void CheckAgent()
        {
            // No contact ever recorded: the agent badge stays hidden and only the never-connected
            // text is appended.
            if (Device.LastContact == null)
            {
                Description += LocalizedStrings.WindowsSystemTreeItemViewModel_CheckAgent__Agent_nie_verbunden;
            }
            else
            {
                AgentVisibility = Visibility.Visible;
                // The agent counts as online while its last contact plus the configured error
                // interval is still in the future, with 10 minutes when no setting was given. Last
                // contact 12:00: at 12:05 it is online, at 12:15 offline.
                var agentOnline = Device.LastContact?.AddMinutes(_monSetting?.LastContactError ?? 10) > DateTime.Now;
                AgentImage = agentOnline ? RmmAgentImage : RmmAgentImageOffline;

                Description += Constants.Space + (agentOnline ? LocalizedStrings.WindowsSystemTreeItemViewModel_CheckAgent_Agent_online : LocalizedStrings.WindowsSystemTreeItemViewModel_CheckAgent_Agent_offline);
            }
        }

        private async void CreateReport()
        {
            // The report runs for the customer of the nearest customer node above, with the device
            // I3D put into the report parameters.
            var customer = GetParent<CustomerTreeItemViewModel>();
            await _reportManager.CreateAndShowReport(customer.Customer, parameters => parameters.DeviceI3D = Device.I3D, ReportGroupFilter.Device);
        }

        private void FastInventory()
        {
            _contextMenuHelper.FastInventory(Device);
        }

        /// <summary>
        /// Child nodes are added in a fixed order: comments, custom category column, documents,
        /// software, hardware, patches when allowed, security issues, network scan when a device is
        /// present, then rating.
        /// </summary>
        public override async Task LoadData()
        {
            var deviceTreeItem = GetParent<WindowsSystemTreeItemViewModel>();
            if (Features.ServerRack)
            {
                // Loads the rack image only when the ServerRack feature is on. A device with no
                // image leaves the property null.
                var deviceResult = await IoC.Get<IServerRackService>().GetServerRackDeviceImages(new ServerRackDeviceImageFilter
                {
                    DeviceI3ds = Device.I3D.ObjectToList()
                });
                ServerRackDeviceImage = deviceResult.Data.FirstOrDefault();
            }
            var customerComment = IoC.Get<CustomCommentRootTreeItemViewModel>();
            customerComment.Initialize(Device.CustomerI3D, Device.I3D, BradefenObjectKindNumeric.AssetManagementDevice);
            Children.Add(customerComment);
            var chosenCustomerColumn = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            // Picks the custom-category kind from the class string. Here the match is against the
            // enum member names, while the other checks in this class compare against
            // GetDescription().
            switch (Device.DeviceClass)
            {
                case nameof(DeviceClass.Server):
                    chosenCustomerColumn.Initialize(Device.I3D, AssetManagementCustomCategoryObjectKind.ServerDevice, Device.CustomerI3D, string.Empty);
                    break;
                case nameof(DeviceClass.LinuxServer):
                    chosenCustomerColumn.Initialize(Device.I3D, AssetManagementCustomCategoryObjectKind.LinuxDevice, Device.CustomerI3D, string.Empty);
                    break;
                default:
                    chosenCustomerColumn.Initialize(Device.I3D, AssetManagementCustomCategoryObjectKind.WindowsDevice, Device.CustomerI3D, string.Empty);
                    break;
            }

            Children.Add(chosenCustomerColumn);
            Children.Add(IoC.Get<DeviceDocumentRootTreeItemViewModel>().Initialize(BradefenObjectKindNumeric.AssetManagementDevice, DirectoryReferenceKind.AssetManagementDevice));
            Children.Add(IoC.Get<SoftwareRootTreeItemViewModel>());

            var hardwareRootTreeItemViewModel = IoC.Get<HardwareRootTreeItemViewModel>();
            hardwareRootTreeItemViewModel.Initialize(Device.DeviceClass);

            Children.Add(hardwareRootTreeItemViewModel);
            if (deviceTreeItem.Device != null)
            {
                // Patch nodes are added only for classes other than server, Linux server and
                // switch.
                if (deviceTreeItem.Device.DeviceClass != DeviceClass.Server.GetDescription() &&
                    deviceTreeItem.Device.DeviceClass != DeviceClass.LinuxServer.GetDescription() &&
                    deviceTreeItem.Device.DeviceClass != DeviceClass.Switch.GetDescription())
                    Children.Add(IoC.Get<PatchRootTreeItemViewModel>());
            }

            Children.Add(IoC.Get<DeviceTypeSecurityIssueTreeItemViewModel>());
            if (deviceTreeItem.Device != null)
            {
                // The network-scan node is keyed by the device's DeviceId and DeviceGuid rather
                // than by its I3D.
                var networkScanTreeItemViewModel = IoC.Get<NetworkScanDeviceTreeItemViewModel>();
                networkScanTreeItemViewModel.Initialize(deviceTreeItem.Device.DeviceId, BradefenObjectKindNumeric.AssetManagementDevice, deviceTreeItem.Device.DeviceGuid);
                Children.Add(networkScanTreeItemViewModel);
            }

            var rating = IoC.Get<RootTreeItemViewModelRating>();
            rating.Initialize(Device.I3D, BradefenObjectKindNumeric.AssetManagementDevice);
            Children.Add(rating);
        }

        #region ContextMenu

        /// <summary>
        /// Builds the whole menu once from the state at Initialize time. Some items are left out
        /// for web-interface logins, missing licenses, certain device classes or local remote-tool
        /// settings. Items that must change later get predicates that are re-read.
        /// </summary>
        private void GenerateContextMenu(List<MonScriptCategoryDTO> scriptCategoryDtos = null)
        {
            #region ChecksMenu

            // The last entry passes no predicate, unlike the three before it that pass one
            // returning true.
            var checkOptionsMenuItems = new List<MenuItemViewModel>
            {
                new MenuItemViewModel(DeleteCheckResultsSync, () => true, LocalizedStrings.MonDeviceDashboardViewModel_Delete_CheckLöschen, new BitmapImage(ResourceLinks.MonDelete16)),
                new MenuItemViewModel(CleanOldCheckResultsSync, () => true, LocalizedStrings.CheckergebnisseBereinigen, new BitmapImage(ResourceLinks.MonCleanDevice)),
                new MenuItemViewModel(AddOkSync, () => true, LocalizedStrings.dxb_BarButtonItem_Content, new BitmapImage(ResourceLinks.MonCheckOk)),
                new MenuItemViewModel(SetDeviceForImmediateExecution, LocalizedStrings.MonDeviceTreeItemViewModel_AlleChecksSofortAusführen, new BitmapImage(ResourceLinks.AddCheck))
            };
            ContextMenu.Add(new MenuItemViewModel(LocalizedStrings.Checks, new BitmapImage(ResourceLinks.MonCheckOk), checkOptionsMenuItems));

            #endregion ChecksMenu

            ContextMenu.Add(new MenuItemViewModel(SelectSiteSync, () => //Voraussetzung sind die Rechte zum Verschieben am Gerät, wenn die nicht gegeben sind ist die option deaktiviert
            {
                // AsyncContext.Run blocks until the async right check finishes. It does so on
                // every evaluation of this predicate, so a missing right disables the item rather
                // than hiding it.
                return AsyncContext.Run(() => _authenticationHandler.HasRight(25010001)).IsSuccess;
            }, LocalizedStrings.WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_Infrastrukturstandort_auswählen, new BitmapImage(ResourceLinks.Site16)));

            //Wenn angemeldet über Webschnittstelle, dann ist das Verschieben von Geräten zu anderem Kunden nicht erlaubt
            if (TicketManager.LoginKind != WebLoginType.LoginWebInterface)
                ContextMenu.Add(new MenuItemViewModel(SelectNewCustomer, () => true, LocalizedStrings.Neuen_Kunden_auswaehlen, new BitmapImage(ResourceLinks.Customer)));

            #region RestartMenu

            // The restart submenu is always built, but attached only for logins other than the web
            // interface.
            var restartMenuItems = new List<MenuItemViewModel>();
            restartMenuItems.Add(new MenuItemViewModel(OpenRestartPanel, LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Neustart_konfigurieren, new BitmapImage(ResourceLinks.MonRestart16)));
            // This predicate reads HasRestartScheduled, so the first evaluation starts the
            // background restart-status load.
            restartMenuItems.Add(new MenuItemViewModel(AbortRestartScheduling, () => HasRestartScheduled, LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Geplanten_Neustart_abbrechen, new BitmapImage(ResourceLinks.MonRestartRed16)));
            //Wenn angemeldet über Webschnittstelle, dann ist es nicht erlaubt, den PC neu zu starten
            if (TicketManager.LoginKind != WebLoginType.LoginWebInterface)
                ContextMenu.Add(new MenuItemViewModel(LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Neustart, new BitmapImage(ResourceLinks.MonRestart16), restartMenuItems));

            #endregion RestartMenu

            // Inventory is enabled only when the last contact is within the last 10 minutes. A
            // null LastContact makes the lifted comparison false and falls through to the disabled
            // variant.
            if (Device.LastContact > DateTime.Now.AddMinutes(-10))
            {
                ContextMenu.Add(new MenuItemViewModel(FastInventory, LocalizedStrings.WindowsSystemTreeItemViewModel_InventoryNow, ResourceLinks.Images.MonActivityFeedInventory));
            }
            else
            {
                // Same command, but its predicate always returns false, so the item is shown
                // disabled.
                ContextMenu.Add(new MenuItemViewModel(FastInventory, () => false, LocalizedStrings.WindowsSystemTreeItemViewModel_InventoryNow, ResourceLinks.Images.MonActivityFeedInventory));
            }

            if (TicketManager.LoginKind != WebLoginType.LoginWebInterface)
                ContextMenu.Add(new MenuItemViewModel(DeleteDevice, () => true, LocalizedStrings.Löschen, new BitmapImage(ResourceLinks.Löschen)));

            ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.WindowsSystemTreeItemViewModel_GenerateContextMenu_ReportEinzelneMaschine, ResourceLinks.Images.Report));

            // Remote desktop is offered to every class except server, Linux server and switch. The
            // connection uses DisplayText, which is the device's short name.
            if (Device != null && (Device.DeviceClass != DeviceClass.Server.GetDescription() && Device.DeviceClass != DeviceClass.LinuxServer.GetDescription() && Device.DeviceClass != DeviceClass.Switch.GetDescription()))
            {
                ContextMenu.Add(new MenuItemViewModel(ConnectRdp, LocalizedStrings.DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_RemoteDesktopVerbinden, ResourceLinks.Images.ApplicationServer));
            }

            if (TicketManager.LoginKind != WebLoginType.LoginWebInterface)
            {
                ContextMenu.Add(new MenuItemViewModel(ActivateServiceMode, LocalizedStrings.CustomerResultsOverviewView_WartungsmodusAktivierenDeaktivieren, new BitmapImage(ResourceLinks.Settings)));
            }

            if (_authenticationHandler.HasLicense)
            {
                // With the license, DirectNow is offered for every device class. DirectNowPlus
                // below is limited to the two BradefenNow classes.
                ContextMenu.Add(new MenuItemViewModel(OpenDirectNowConnection, LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_DirectNow_RealTime_Verbindung_starten, new BitmapImage(ResourceLinks.DirectNowIcon16X16)));
            }

            if (_authenticationHandler.HasLicense)
            {
                if (Device.DeviceClass == DeviceClass.BradefenNow.GetDescription() || Device.DeviceClass == DeviceClass.BradefenNowDive.GetDescription())
                {
                    ContextMenu.Add(new MenuItemViewModel(StartDirectNowPlusConnection, LocalizedStrings.DirectNowPlus_Session_starten, new BitmapImage(ResourceLinks.DirectNowPlusInverted32X32)));
                }
            }

            // This class check ignores case, unlike the exact comparisons used elsewhere in this
            // method.
            if (Device.DeviceClass.Equals(DeviceClass.BradefenNow.GetDescription(), StringComparison.InvariantCultureIgnoreCase))
            {
                ContextMenu.Add(new MenuItemViewModel(ElevateDeviceToServer, () => AsyncContext.Run(() => _authenticationHandler.HasRight(20800083)).IsSuccess, LocalizedStrings.WindowsSystemTreeItemViewModel_ElevateDeviceToServer_Gerät_zu_Server_umwandeln, new BitmapImage(ResourceLinks.Server)));
            }
            // Loaded once for both the SupRemo and TeamViewer sections. A null Supremo or
            // Teamviewer flag counts the same as false.
            var teamviewerSettings = _localInformationStorageService.LoadLocalInformation<TeamviewerSettings>();

            if (Device != null && Device.DeviceClass != DeviceClass.Server.GetDescription() && Device.DeviceClass != DeviceClass.LinuxServer.GetDescription() && Device.DeviceClass != DeviceClass.Switch.GetDescription())
            {
                var supRemoOptionsMenuItems = new List<MenuItemViewModel>();
                // Evaluated once while the menu is built. The install item's predicate returns
                // this captured value and does not check the right again.
                var hasRightChangePassword = AsyncContext.Run(() => _authenticationHandler.HasRight(20800060)).IsSuccess && Features.SupRemo;

                supRemoOptionsMenuItems.Add(new MenuItemViewModel(InstallSupRemoRemoteAgent, () => hasRightChangePassword, LocalizedStrings.MonDeviceTreeItemViewModel_Initialize_SupRemo_konfigurieren, ResourceLinks.Images.SupRemoLogo));
                // CanRepairSupRemo() is called here and returns a lambda, which checks the current
                // SupRemoClientID each time it runs.
                supRemoOptionsMenuItems.Add(new MenuItemViewModel(RepairSupRemoControl, CanRepairSupRemo(), LocalizedStrings.RepairSupremo, ResourceLinks.Images.SupRemoLogoRepair));
                // Unlike the install item, this predicate checks the feature flag and the right
                // again on every evaluation.
                supRemoOptionsMenuItems.Add(new MenuItemViewModel(CreateMultipleSupRemoConfigs, () => Features.SupRemo && AsyncContext.Run(() => _authenticationHandler.HasRight(20800087)).IsSuccess, LocalizedStrings.SupRemoConfigurationViewModel_SupRemoConfigurationViewModel_SupRemo_Verwalten, ResourceLinks.Images.SupRemoLogo));

                if (teamviewerSettings.Supremo != null)
                {
                    if ((bool)teamviewerSettings.Supremo)
                    {
                        ContextMenu.Add(new MenuItemViewModel(LocalizedStrings.SupRemoConfigurationViewModel_SupRemoConfigurationViewModel_SupRemo_Verwalten, ResourceLinks.Images.SupRemoLogo, supRemoOptionsMenuItems));
                    }
                }
            }

            if (Device != null && Device.DeviceClass != DeviceClass.LinuxServer.GetDescription() && Device.DeviceClass != DeviceClass.Switch.GetDescription())
            {
                if (teamviewerSettings.Supremo != null)
                {
                    if ((bool)teamviewerSettings.Supremo)
                    {
                        // This block excludes only Linux servers and switches, so server devices
                        // get the session item even though they get no SupRemo management submenu.
                        ContextMenu.Add(new MenuItemViewModel(StartRemoteControlSession, CanExecuteStartRemoteControlSession, LocalizedStrings.MonDeviceTreeItemViewModel_Initialize_Start_SupRemo_session, ResourceLinks.Images.SupRemoLogo));
                    }
                }
            }

            if (teamviewerSettings.Teamviewer != null)
            {
                if (((bool)teamviewerSettings.Teamviewer) && Features.Teamviewer)
                {
                    // The TeamViewer item needs both the local setting and the Teamviewer feature
                    // flag. Its predicate asks the helper about the device's client ID each time
                    // it runs.
                    ContextMenu.Add(new MenuItemViewModel(StartTeamviewerSession, CanExecuteStartTeamviewerSession(), LocalizedStrings.ListViewView_StartTeamviewerConnection, ResourceLinks.Images.TeamViewerLogo));
                }
            }

            // Web-interface logins stop here. Because of this return and the next one, the note
            // item at the end is added only for other logins and when script categories exist.
            if (TicketManager.LoginKind == WebLoginType.LoginWebInterface)
                return;

            // EmptyIfNull lets a null category list take the same early return as an empty one.
            if (!scriptCategoryDtos.EmptyIfNull().Any())
                return;

            var categoriesMenuItems = new List<MenuItemViewModel>();
            foreach (var category in scriptCategoryDtos)
            {
                var scriptEntries = new List<MenuItemViewModel>();
                foreach (var script in category.MonScripts)
                {
                    // Each script item captures its own script and starts ExecuteJobScript without
                    // awaiting it, so the menu click returns at once.
                    scriptEntries.AddSorted(new MenuItemViewModel(() =>
                    {
                        _ = ExecuteJobScript(script);
                    }, script.Name, new BitmapImage(ResourceLinks.MonPowerShellIcon16)), x => x.Name, false);
                }

                // Scripts and categories are added through AddSorted keyed on Name.
                categoriesMenuItems.AddSorted(new MenuItemViewModel(category.Name, new BitmapImage(ResourceLinks.PowershellCategory), scriptEntries), x => x.Name, false);
            }

            // The BradefenNow classes get the PowerShell icon on the scripts menu; all other
            // classes get the generic script icon.
            ContextMenu.Add(new MenuItemViewModel(LocalizedStrings.MonDeviceTreeItemViewModel_Initialize_Skripte, new BitmapImage(Device.DeviceClass == DeviceClass.BradefenNow.GetDescription() || Device.DeviceClass == DeviceClass.BradefenNowDive.GetDescription() ? ResourceLinks.MonPowerShellIcon16 : ResourceLinks.MonScriptIcon), categoriesMenuItems));
            ContextMenu.Add(new MenuItemViewModel(EditComment, () => true, LocalizedStrings.AllCustomerDeviceView_Note, new BitmapImage(ResourceLinks.Notiz)));
        }

        private async Task ExecuteJobScript(MonScriptDTO script)
        {
            // Parameters are resolved against this device's I3D. The parameter handler then
            // processes them and can stop the run.
            var scriptParamResult = await _monScriptService.GetScriptParametersByFilterResolved(new MonScriptParameterResolvedFilter
            {
                MonScriptParameterFilter = new MonScriptParameterFilter
                {
                    ScriptI3Ds = script.I3D.ObjectToList()
                },
                ObjectI3D = Device.I3D
            });
            var monJobScriptParameters = await _jobScriptParameterService.HandleScriptParametersAsync(scriptParamResult.Select(x => new MonScriptParameter(x)).ToList(), script.Name);
            // A null parameter set ends the run before any job is created.
            if (monJobScriptParameters == null)
            {
                return;
            }

            var scriptReturnParameters = await _monScriptService.GetScriptReturnParametersByFilter(new MonScriptReturnParameterFilter
            {
                ScriptI3Ds = script.I3D.ObjectToList()
            });
            // Return parameters are copied with their custom-category column, so a job without any
            // gets an empty collection rather than null.
            var monJobScriptReturnParameters = new ObservableCollection<MonJobScriptReturnParameter>();
            if (scriptReturnParameters.Any())
            {
                monJobScriptReturnParameters.AddRange(scriptReturnParameters.Select(x => new MonJobScriptReturnParameter
                {
                    ParameterName = x.ParameterName,
                    ValueType = x.ValueType,
                    AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D
                }));
            }

            // A one-shot script job that starts a minute from now. Its name joins the script name
            // and the device short name with the minus constant; for example "Cleanup" and "PC01"
            // give "Cleanup", then the minus constant, then "PC01".
            var monJob = new MonJob
            {
                Name = script.Name + Constants.Minus + Device.ShortName,
                JobType = MonJobType.Script,
                Script = new MonScript(script),
                TimingSetting = new TimingSetting
                {
                    Repeat = false,
                    StartTime = DateTime.Now.AddMinutes(1)
                },
                CommandValue = string.Empty,
                DeviceI3D = Device.I3D,
                MonScriptParameters = monJobScriptParameters,
                MonScriptReturnParameters = monJobScriptReturnParameters
            };
            // Saved with an empty conditional-assignment list, so the job applies only to the
            // DeviceI3D set on it.
            await _monJobService.SaveOrUpdateMonJobs(new List<SaveMonJobRequest>
            {
                new()
                {
                    Job = monJob.ToDto(),
                    ConditionalAssignments = new List<MonConditionalAssignmentDTO>()
                }
            });
            // The confirmation names the script and device. It is shown after the save call
            // returns, whatever that call's outcome.
            _messageManager.Show(string.Format(LocalizedStrings.MonDeviceTreeItemViewModel_ExecuteJobScript_Der_Job_zur_Ausführung_des_Skripts__0__wurde_für_das_Gerät__1__angelegt__Sie_können_diesen_im_Jobcenter_einsehen_, script.Name, Device.ShortName), string.Empty);
        }

        private async void ActivateServiceMode()
        {
            await _contextMenuHelper.ActivateServiceModeAsync(Device);
        }

        private void OpenDirectNowConnection()
        {
            _contextMenuHelper.OpenDirectNowConnection(Device);
        }

        private void StartDirectNowPlusConnection()
        {
            _contextMenuHelper.StartDirectNowPlusConnection(Device.I3D);
        }

        private void CreateMultipleSupRemoConfigs()
        {
            _contextMenuHelper.CreateMultipleSupRemoConfigs();
        }

        #endregion ContextMenu

        private void AddSupRemoOptions()
        {
            // Both flags need the SupRemo feature as well as their right. They are set after
            // GenerateContextMenu, so only predicates evaluated later see them.
            HasRightChangePassword = AsyncContext.Run(() => _authenticationHandler.HasRight(20800060)).IsSuccess && Features.SupRemo;
            HasRightStartSession = AsyncContext.Run(() => _authenticationHandler.HasRight(20800059)).IsSuccess && Features.SupRemo;
        }

        private Func<bool> CanRepairSupRemo()
        {
            // Reads Device each time the lambda runs, so repair is enabled only while a non-blank
            // SupRemo client ID exists.
            return () => !string.IsNullOrWhiteSpace(Device.SupRemoClientID);
        }

        private async void RepairSupRemoControl()
        {
            _contextMenuHelper.RepairSupRemoControl(Device, await _supRemoInformation.GetValueAsync());
        }

        public bool HasRightStartSession
        {
            get { return _hasRightStartSession; }
            set { Set(ref _hasRightStartSession, value); }
        }

        public bool HasRightChangePassword
        {
            get { return _hasRightChangePassword; }
            set { Set(ref _hasRightChangePassword, value); }
        }

        public bool HasRestartScheduled
        {
            get
            {
                // Once a value is known, it is returned without another request.
                if (_hasRestartScheduled is not null)
                    return _hasRestartScheduled is true;

                // While a load is running, or before Initialize has set Device, reads return
                // false.
                if(_restartStatusLoading || Device == null)
                    return false;

                _restartStatusLoading = true;
                // The load is started without awaiting. This read returns false, and bindings pick
                // up the real value when the setter raises its notification.
                _ = LoadRestartStatusAsync();
                return _hasRestartScheduled is true;
            }
            set
            {
                _hasRestartScheduled = value;
                NotifyOfPropertyChange();
            }
        }

        private async Task LoadRestartStatusAsync()
        {
            try
            {
                //Prüfen ob schon ein Neustart ansteht
                var monJobsResult = await _monJobService.GetMonJobs(new MonJobFilter { DeviceI3Ds = Device.I3D.ObjectToList(), OnlyActivatedJobs = true, LoadDeviceJobs = true, JobTypes = MonJobType.Restart.ObjectToList() });

                var monJobs = monJobsResult.EmptyIfNull();
                HasRestartScheduled = monJobs.Any();
            }
            catch
            {
                // On failure the field is set directly, with no change notification. Later reads
                // return false without retrying.
                _hasRestartScheduled = false;
            }
            finally
            {
                // Clears the flag on success and failure alike, so the getter never stays blocked.
                _restartStatusLoading = false;
            }
        }

        private bool CanExecuteStartRemoteControlSession()
        {
            // Needs both the start-session right and a non-blank SupRemo client ID.
            return HasRightStartSession && !string.IsNullOrWhiteSpace(Device.SupRemoClientID);
        }

        private Func<bool> CanExecuteStartTeamviewerSession()
        {
            // Returns a lambda that reads the current TeamviewerClientId each time the predicate
            // runs.
            return () => _contextMenuHelper.CanStartTeamviewerSession(Device.TeamviewerClientId);
        }

        private void ValidateDalrotiaContextMenu()
        {
            // Nothing happens until both Device and a HasDalrotia value are present. A null
            // DalrotiaMenuItem adds nothing either.
            if (Device != null && HasDalrotia != null)
            {
                // The class is compared in lower case. Linux servers, switches and the YubiKey
                // class never get the Dalrotia item.
                if (Device.DeviceClass?.ToLower() != "linuxserver")
                {
                    if (Device.DeviceClass?.ToLower() != "switch")
                    {
                        if (Device.DeviceClass?.ToLower() != "yubikeydevice" && DalrotiaMenuItem != null)
                        {
                            ContextMenu.Add(DalrotiaMenuItem);
                        }
                    }
                }
            }
        }

        private void ElevateDeviceToServer()
        {
            // Passes the short name along with the I3D. This item is offered only for the
            // BradefenNow class, and it is disabled without the elevate right.
            _contextMenuHelper.ElevateDeviceToServer(Device.I3D, Device.ShortName);
        }
    }
}
