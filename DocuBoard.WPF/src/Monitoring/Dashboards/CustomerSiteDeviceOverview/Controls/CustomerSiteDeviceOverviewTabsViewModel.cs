/*
 * Shows one site's devices in three tabbed grids: servers, workstations and all devices.
 * Initialize stores each non-null argument as state for later calls. It loads script categories
 * and monitoring settings once, then fetches the device list and the pending one-off restart jobs
 * on every call and hands the same data to each child view model. Reload, reached through
 * RefreshCommand or TriggerReload, calls Initialize with no arguments, so the stored site,
 * customer, filters and settings are reused. Children report back through PassSelectedDevice and
 * TriggerReload.
 */
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.DataObjects.Enums;
using DocuBoard.Logging;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using Caliburn.Micro;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerSiteDeviceOverview.Controls
{
    public class CustomerSiteDeviceOverviewTabsViewModel : Screen, ICheckResultDashboardTab
    {
        // business services
        private readonly IMonitoringDeviceService _monitoringDeviceService;
        private readonly IAssetManagementMonScriptService _monScriptService;
        private readonly IAssetManagementServerService _serverService;
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IMonJobService _monJobService;
        #region properties

        public CustomerSiteDeviceOverviewTabsViewModel(IMonitoringDeviceService monitoringDeviceService, IAssetManagementMonScriptService monScriptService, IAssetManagementServerService serverService, ILocalInformationStorageService localInformationStorageService, IMonJobService monJobService)
        {
            // The same key is passed to all three child view models, so the three grids share one
            // stored layout.
            LayoutKey = DocuBoardWpfLayout.CustomerSiteDeviceOverviewLayout;
            _monitoringDeviceService = monitoringDeviceService;
            _monScriptService = monScriptService;
            _serverService = serverService;
            _localInformationStorageService = localInformationStorageService;
            _monJobService = monJobService;

            // The command parameter is the check result filter; a null parameter keeps the filter
            // that is already applied.
            RefreshCommand = new AsyncCommand<List<MonCheckResult>>(Reload);

            // Starts empty; Initialize builds the tabs only while this collection is still empty.
            SiteTabs = new ObservableCollection<CustomerSiteDeviceOverviewTabItem>();
        }

        /// <summary>
        /// Wraps a full re-initialization in the IsLoading flag so the view can show progress while
        /// the data reloads.
        /// </summary>
        private async Task Reload(List<MonCheckResult> filter)
        {
            IsLoading = true;

            if (filter != null)
            {
                // Stored here because Initialize is then called without arguments, and a null
                // filter there leaves _appliedFilter unchanged.
                _appliedFilter = filter;
            }

            // ReInitialize
            await Initialize();

            IsLoading = false;
        }

        /// <summary>
        /// Triggers async refresh of the view model. Called from the Command. Might be called by timer as well.
        /// </summary>
        public void TriggerReload()
        {
            // Reload is not awaited, so the caller returns before the data has reloaded; the
            // current filter is passed so it stays in effect.
            Reload(_appliedFilter).Forget();
        }

        /// <summary>
        /// Use this method if something needs to be executed before refresh
        /// </summary>
        public void TriggerBeforeRefresh()
        {
            // Subscribers run synchronously, with null event args, before Initialize applies any
            // new argument.
            BeforeRefresh?.Invoke(this, null);
        }

        private bool _isLoading;

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public void SaveLayout()
        {
            // Only the selected tab's grid layout is saved; nothing happens while no tab is
            // selected.
            SelectedTab?.ViewModel?.SaveLayout?.Invoke(this, null);
        }

        public string LayoutKey { get; set; }

        /// <summary>
        /// Backing fields for the three child view models, which are created on the first
        /// Initialize and reused afterwards.
        /// </summary>
        CustomerSiteDeviceOverviewViewModel _serverCustomerSiteDeviceOverviewViewModel;
        CustomerSiteDeviceOverviewViewModel _workstationsCustomerSiteDeviceOverviewViewModel;
        CustomerSiteDeviceOverviewViewModel _allDevicesCustomerSiteDeviceOverviewViewModel;

        /// <summary>
        /// Every argument is optional: null keeps the value from the previous call, so reloads can
        /// call this with no arguments.
        /// </summary>
        public async Task Initialize(CustomerSite site = null, int? customerI3D = null, List<MonCheckResult> checkResultFilter = null,
            bool? hideOfflineWorkstations = null, MonSettingDTO monSettingDto = null, List<string> deviceClassFilter = null)
        {
            // Raised before any state changes, so handlers still see the previous site and
            // filters.
            TriggerBeforeRefresh();

            if (checkResultFilter != null)
            {
                _appliedFilter = checkResultFilter;
            }

            if (site != null)
            {
                _site = site;
            }

            if (customerI3D.HasValue)
            {
                _customerI3D = customerI3D.Value;
            }

            if (hideOfflineWorkstations.HasValue)
            {
                _hideOfflineWorkstations = hideOfflineWorkstations.Value;
            }

            if (monSettingDto != null)
            {
                _monSetting = monSettingDto;
            }

            if (deviceClassFilter != null)
            {
                _deviceClassFilter = deviceClassFilter;
            }

            //only load scripts if needed
            _scripts ??= await LoadScripts();
            // Both this result and the script list are cached by ??=, and they are fetched again
            // only while null. A failed settings result is cached too, so later reloads keep using
            // the fallback below.
            _settingsResult ??= await _monitoringDeviceService.GetMonSettings();

            // Only LastContactError is read from these settings. _monSetting is a separate object
            // that comes from the caller and is passed on as it is.
            MonSettingDTO settings = _settingsResult.IsSuccess && _settingsResult.Data != null 
                ? _settingsResult.Data 
                : new MonSettingDTO { LastContactError = 10 };

            // Device data is not cached and is fetched again on every call. With no stored site,
            // the filter asks for site I3D 0.
            List<CustomerSiteDeviceOverviewDTO> devicesResult = await _serverService.GetCustomerSiteDeviceOverviewByFilter(new CustomerSiteDeviceOverviewFilter
            {
                CustomerSiteI3D = _site?.I3D ?? 0,
                CustomerI3D = _customerI3D,
                HideOfflineDevices = _hideOfflineWorkstations
            });

            // retrieve restart jobs
            List<MonJobDTO> restartJobs = await LoadRestartJobs();

            // Each child is resolved from the container only once and then re-initialized in
            // place, so the tab items keep pointing at the same instances. The all-devices child
            // gets a null title.
            ServerCustomerSiteDeviceOverviewViewModel ??= IoC.Get<CustomerSiteDeviceOverviewViewModel>();
            await ServerCustomerSiteDeviceOverviewViewModel.Initialize(Resources.LocalizedStrings.CustomerSiteDeviceOverviewTabsViewModel_Initialize_Server, PassSelectedDevice, TriggerReload, settings.LastContactError, _scripts, devicesResult, LayoutKey, restartJobs, _appliedFilter, _monSetting, _deviceClassFilter);
            WorkstationsCustomerSiteDeviceOverviewViewModel ??= IoC.Get<CustomerSiteDeviceOverviewViewModel>();
            await WorkstationsCustomerSiteDeviceOverviewViewModel.Initialize(Resources.LocalizedStrings.CustomerSiteDeviceOverviewTabsViewModel_Initialize_Workstations, PassSelectedDevice, TriggerReload, settings.LastContactError, _scripts, devicesResult, LayoutKey, restartJobs, _appliedFilter, _monSetting, _deviceClassFilter);
            AllDevicesCustomerSiteDeviceOverviewViewModel ??= IoC.Get<CustomerSiteDeviceOverviewViewModel>();
            await AllDevicesCustomerSiteDeviceOverviewViewModel.Initialize(null, PassSelectedDevice, TriggerReload, settings.LastContactError, _scripts, devicesResult, LayoutKey, restartJobs, _appliedFilter, _monSetting, _deviceClassFilter);

            // Tabs are built once, in this order: Server, Workstation, AllDevices.
            if (!SiteTabs.Any())
            {
                // The stored general settings remember which device tab was last chosen.
                var stored = _localInformationStorageService.LoadLocalInformation<DocuBoard.DataObjects.Entities.DocuBoardGeneralSettings>();

                // Init the device tabs
                SiteTabs.Add(new CustomerSiteDeviceOverviewTabItem
                {
                    ViewModel = ServerCustomerSiteDeviceOverviewViewModel,
                    Header = Resources.LocalizedStrings.CustomerSiteDeviceOverviewTabsViewModel_Initialize_Server,
                    DeviceTab = CustomerSiteDeviceOverviewDeviceTab.Server,
                });
                SiteTabs.Add(new CustomerSiteDeviceOverviewTabItem
                {
                    ViewModel = WorkstationsCustomerSiteDeviceOverviewViewModel,
                    Header = Resources.LocalizedStrings.CustomerSiteDeviceOverviewTabsViewModel_Initialize_Workstations,
                    DeviceTab = CustomerSiteDeviceOverviewDeviceTab.Workstation,
                });
                SiteTabs.Add(new CustomerSiteDeviceOverviewTabItem
                {
                    ViewModel = AllDevicesCustomerSiteDeviceOverviewViewModel,
                    Header = Resources.LocalizedStrings.CustomerSiteDeviceOverviewTabsViewModel_Initialize_Alle_Geräte,
                    DeviceTab = CustomerSiteDeviceOverviewDeviceTab.AllDevices,
                });

                if (stored.CustomerSiteDeviceOverviewDeviceTab.HasValue)
                {
                    // First needs a tab whose DeviceTab equals the stored value; the three tabs
                    // just added cover Server, Workstation and AllDevices. Assigning SelectedTab
                    // also calls OnSelected on that tab. Without a stored value SelectedTab is
                    // left as it is.
                    SelectedTab = SiteTabs.First(x => x.DeviceTab == stored.CustomerSiteDeviceOverviewDeviceTab);
                }
            }
        }

        /// <summary>
        /// Asks the service for activated restart jobs, including device jobs, then keeps only the
        /// non-repeating ones still to come. For example, a single restart scheduled for tomorrow
        /// is kept, while one whose start time has already passed, or one that repeats, is dropped.
        /// </summary>
        private async Task<List<MonJobDTO>> LoadRestartJobs()
        {
            IEnumerable<MonJobDTO> jobsResult = await _monJobService.GetMonJobs(new MonJobFilter
            {
                OnlyActivatedJobs = true,
                LoadDeviceJobs = true,
                JobTypes = new() { MonJobType.Restart }
            });

            return jobsResult.EmptyIfNull()
                .Where(x => x.JobType == MonJobType.Restart &&
                            x.TimingSetting.StartTime != null &&
                            x.TimingSetting.StartTime > DateTime.Now &&
                            x.TimingSetting?.Repeat == false)
                .ToList();
        }

        /// <summary>
        /// Builds the script list offered by the device grids. On failure it logs the message and
        /// returns an empty list; because that list is not null, Initialize never loads the scripts
        /// again.
        /// </summary>
        private async Task<List<MonScriptCategoryDTO>> LoadScripts()
        {
            var result = await _monScriptService.GetMonScriptCategoriesByFilter(new MonScriptCategoryFilter
            {
                WithScripts = true
            });

            if (!result.IsSuccess)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(Resources.LocalizedStrings.MonitoringDashboardViewModel_LoadScripts_Failure + result.Message);

                return new List<MonScriptCategoryDTO>();
            }

            foreach (var cat in result.Data)
            {
                // ToList copies the scripts first, so removing entries from cat.MonScripts does
                // not change the sequence being enumerated. Only scripts of kind Instruction stay.
                foreach (var script in cat.MonScripts.EmptyIfNull().ToList().Where(script => script.ScriptKind != MonScriptKind.Instruction))
                {
                    cat.MonScripts.Remove(script);
                }
            }

            // A category whose scripts were all removed is dropped. Example: a category with three
            // scripts, one of them Instruction, is kept with one script, and a category with no
            // Instruction scripts is removed.
            return result.Data.Where(x => x.MonScripts.EmptyIfNull().Any()).ToList();
        }

        /// <summary>
        /// Passed to every child as a callback, so SelectedDevice holds the last device selected in
        /// any tab.
        /// </summary>
        private void PassSelectedDevice(CustomerSiteDeviceOverviewDTO dto)
        {
            SelectedDevice = dto;
        }

        public CustomerSiteDeviceOverviewViewModel ServerCustomerSiteDeviceOverviewViewModel
        {
            get => _serverCustomerSiteDeviceOverviewViewModel;
            set => Set(ref _serverCustomerSiteDeviceOverviewViewModel, value);
        }

        public CustomerSiteDeviceOverviewViewModel WorkstationsCustomerSiteDeviceOverviewViewModel
        {
            get => _workstationsCustomerSiteDeviceOverviewViewModel;
            set => Set(ref _workstationsCustomerSiteDeviceOverviewViewModel, value);
        }

        public CustomerSiteDeviceOverviewViewModel AllDevicesCustomerSiteDeviceOverviewViewModel
        {
            get => _allDevicesCustomerSiteDeviceOverviewViewModel;
            set => Set(ref _allDevicesCustomerSiteDeviceOverviewViewModel, value);
        }

        public ObservableCollection<CustomerSiteDeviceOverviewTabItem> SiteTabs { get; set; }
        private CustomerSiteDeviceOverviewTabItem _selectedTab;

        public CustomerSiteDeviceOverviewTabItem SelectedTab
        {
            get => _selectedTab;
            set
            {
                // OnSelected runs after the change notification on every assignment, even when the
                // same tab is assigned again.
                Set(ref _selectedTab, value);
                _selectedTab?.OnSelected();
            }
        }
        #endregion

        /// <summary>
        /// Public delegate field raised by TriggerBeforeRefresh at the start of each Initialize.
        /// </summary>
        public System.EventHandler BeforeRefresh;

        /// <summary>
        /// State kept between Initialize calls; each field is replaced only when the matching
        /// argument is non-null.
        /// </summary>
        private CustomerSite _site;
        private int _customerI3D;
        private List<MonCheckResult> _appliedFilter;
        private List<MonScriptCategoryDTO> _scripts;
        private Result<MonSettingDTO> _settingsResult;
        private bool _hideOfflineWorkstations;
        private MonSettingDTO _monSetting;
        private List<string> _deviceClassFilter;

        public ICommand<List<MonCheckResult>> RefreshCommand { get; set; }

        /// <summary>
        /// Plain auto-property with no change notification, set through PassSelectedDevice.
        /// </summary>
        public CustomerSiteDeviceOverviewDTO SelectedDevice { get; set; }
    }
}
