/*
 * Drives a tabbed monitoring dashboard whose tabs show a device grid, a result list, a
 * quick-configuration device view, jobs, failed Windows updates and an activity feed. Initialize
 * must run first: it restores the status and device-class filter from local storage, builds six
 * fixed tabs plus the user's stored tabs, loads customers and customer sites when needed, and
 * starts a never-ending auto-refresh loop. Filter toggles rebuild the shared _allSetFilter, save
 * it and force DoRefresh. DoRefresh picks a loader by the selected tab's kind, feeds that tab's
 * own view model, and then reloads the OK, warning and error totals.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Interfaces;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.Platform.WCF.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.CSS;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.RMM;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Castle.Core.Internal;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.Contracts.Bradefen.RMMAgent;
using DocuBoard.Contracts.PhyNet;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.DataObjects;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Enums;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Monitoring.Dashboards.ActivityFeed;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview.CheckOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerSiteDeviceOverview.Controls;
using DocuBoard.WPF.Views.Monitoring.Dashboards.FailedWindowsUpdateHistory;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Jobs;
using DocuBoard.WPF.Views.Monitoring.Dashboards.ListViewDashboard;
using DocuBoard.WPF.Views.Monitoring.Dashboards.SeperatedWindow;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using DocuBoard.WPF.Views.Settings;
using DocuBoard.WPF.Views.Settings.Monitoring;
using DocuBoard.WPF.Views.Util;
using Microsoft.VisualStudio.Threading;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Control = System.Windows.Controls.Control;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview
{
	/// <summary>
	/// Caliburn Screen; the tab view models it hosts receive their data from the loaders below
	/// rather than loading on their own.
	/// </summary>
	public sealed class CheckResultsDashboardViewModel : Screen
	{
		/// <summary>
		/// Injected services, several of which are handed straight to the tab view models built in
		/// Initialize and AddTab.
		/// </summary>
		private readonly ICustomerService _customerService;
		private readonly IMonitoringCheckService _monitoringCheckService;
		private readonly IWindowManager _windowManager;
		/// <summary>
		/// Two fields come from two separate constructor parameters of the same interface:
		/// _storageService holds the filter model and refresh interval, while
		/// _localInformationStorageService holds general settings and stored dashboards.
		/// </summary>
		private readonly ILocalInformationStorageService _storageService;
		private readonly ICustomerSiteService _customerSiteService;
		private readonly IMessageManager _messageManager;
		private readonly IMonitoringDeviceService _monitoringDeviceService;
		private readonly ILocalInformationStorageService _localInformationStorageService;
		private readonly IAssetManagementMonScriptService _monScriptService;
		private readonly IAssetManagementServerService _serverService;
		private readonly IAuthenticationHandler _authenticationHandler;
		private readonly IRMMAgentTasksService _rmmAgentTaskService;
		private readonly ISupRemoService _supRemoService;
		private readonly IPortalCveSecurityIssueService _cveSecurityIssueService;
		private readonly IReportManager _reportManager;
		private readonly IMonJobService _monJobService;
		private readonly IMonitoringCheckBundleService _monitoringCheckBundleService;
		private readonly IContextMenuHelper _contextMenuHelper;
		private readonly IPhyNetService _phyNetService;
		private bool _showSuccess;
        private bool _showWarnings;
		private string? _searchPattern;
		private bool _showDeviceSearchBar;
        private bool _showErrors;
        private string? _totalOkResults;
        private string? _totalWarningsResults;
        private string? _totalErrorsResults;
		private bool _noResults;
		/// <summary>
		/// Customers whose data is loaded; null until Initialize, and filled with every customer
		/// found when Initialize got no list.
		/// </summary>
		private List<int>? _customerI3Ds;
		/// <summary>
		/// Filled only on the path where Initialize loads customers itself; MatchCustomer reads it
		/// and the overview loader receives it.
		/// </summary>
		private List<CustomerPreviewDTO>? _customers;
		private bool _isLoading;
		private bool _showNotRun;
		/// <summary>
		/// Statuses read from storage with null entries dropped; null when nothing is stored.
		/// </summary>
		private List<MonCheckResult>? _appliedFilter;
		private List<string>? _storedDeviceClasses;
		/// <summary>
		/// Starts true so that no setter saves or refreshes before SetFilterConditions has run.
		/// </summary>
		private bool _filterOptionsBeeingSet = true;
        private List<CustomerSiteDTO>? _customerSites;
        private bool _showPopoutButton;
		private bool _isPoppedOut;
		private bool _enableAutoRefresh;
		/// <summary>
		/// The current filter model that the tab loaders read; it is replaced whole by
		/// FilterBySelectedFilter and SetFilterConditions.
		/// </summary>
		private AppliedFilterModel? _allSetFilter;
		private ObservableCollection<string> _deviceClasses;
		private List<object> _selectedDeviceClasses;
		private CheckResultsDashboardTabItem? _selectedTab;
		/// <summary>
		/// True when Initialize received a null customer list; the tab loaders then pass no
		/// customer to their view models.
		/// </summary>
		private bool _loadAllCustomerDevices;
		/// <summary>
		/// Once the RemoteAccess tab has loaded, later refreshes of it take the other branch in
		/// DoRefresh, which passes no customer and no mon setting.
		/// </summary>
		private bool _firstTime = false;
		/// <summary>
		/// Fetched once by the first DoRefresh; while it is null GetLastContactResult reports
		/// Success.
		/// </summary>
		private MonSettingDTO? _monSetting;
		/// <summary>
		/// Starts as the full JobTypes list, set in the constructor.
		/// </summary>
		private List<object> _selectedJobTypes;
		private bool _hideOfflineWorkstations;
		private JobRepeatFilterOption _selectedJobRepeatFilter;

		/// <summary>
		/// The seven job types shown for selection; they also form the default job-type selection.
		/// </summary>
		public List<MonJobType> JobTypes { get; } = new List<MonJobType>
		{
			MonJobType.Backup,
			MonJobType.HostbasedInventory,
			MonJobType.Jobs,
			MonJobType.Maintenance,
			MonJobType.RMMAgent,
			MonJobType.Shellscript,
			MonJobType.Update
		};

#nullable disable

		public static string Name => LocalizedStrings.Monitoring_CheckResultsDashbord_Title;

		/// <summary>
		/// Stores the services, fills the device-class options and builds the commands; no data is
		/// loaded until Initialize.
		/// </summary>
		public CheckResultsDashboardViewModel(IMonitoringCheckService monitoringCheckService,
			ICustomerService customerService, IWindowManager windowManager, ILocalInformationStorageService storageService,
			ICustomerSiteService customerSiteService,
			IMessageManager messageManager,
			IMonitoringDeviceService monitoringDeviceService,
			ILocalInformationStorageService localInformationStorageService,
			IAssetManagementMonScriptService monScriptService,
			IAssetManagementServerService serverService,
			IAuthenticationHandler authenticationHandler,
			IRMMAgentTasksService rmmAgentTaskService,
			ISupRemoService supRemoService,
			IMonJobService monJobService,
			IPortalCveSecurityIssueService cveSecurityIssueService,
			IReportManager reportManager,
			IMonitoringCheckBundleService monitoringCheckBundleService,
            IContextMenuHelper contextMenuHelper, IPhyNetService phyNetService)
		{
			_monitoringCheckService = monitoringCheckService;
			_customerService = customerService;
			_windowManager = windowManager;
			_storageService = storageService;
			_customerSiteService = customerSiteService;
            _messageManager = messageManager;
            _monitoringDeviceService = monitoringDeviceService;
            _localInformationStorageService = localInformationStorageService;
            _monScriptService = monScriptService;
            _serverService = serverService;
            _authenticationHandler = authenticationHandler;
            _rmmAgentTaskService = rmmAgentTaskService;
            _supRemoService = supRemoService;
            _cveSecurityIssueService = cveSecurityIssueService;
            _reportManager = reportManager;
            _monJobService = monJobService;
            _monitoringCheckBundleService = monitoringCheckBundleService;
			_contextMenuHelper = contextMenuHelper;
            _phyNetService = phyNetService;
            DisplayName = LocalizedStrings.Monitoring_CheckResultsDashbord_Title;
            // The nine device classes offered, which also become the selection when no filter is
            // stored.
            DeviceClasses = new ObservableCollection<string>
			{
				MonitoringDeviceTypes.Client, MonitoringDeviceTypes.VirtualServer, MonitoringDeviceTypes.PhysicalServer,
				MonitoringDeviceTypes.Printer, MonitoringDeviceTypes.Networkdevice, MonitoringDeviceTypes.Mobile,
				MonitoringDeviceTypes.Laptop, MonitoringDeviceTypes.Website, MonitoringDeviceTypes.Appliance
			};
			Tabs = new ObservableCollection<CheckResultsDashboardTabItem>();
            // Cast to object so the default selection matches the List<object> type of
            // SelectedJobTypes.
            _selectedJobTypes = JobTypes.Cast<object>().ToList();

            InitCommands();
        }

		/// <summary>
		/// Each assignment, even of the same tab, clears tab data and starts a forced reload,
		/// because the result of Set is not checked.
		/// </summary>
		public CheckResultsDashboardTabItem? SelectedTab
		{
			get => _selectedTab;
			set
			{
				// Clears every tab's rows, including the new one, which DoRefresh then reloads, so
				// no tab keeps stale data.
				ClearAllTabs();

                Set(ref _selectedTab, value);
                NotifyOfPropertyChange(() => IsJobsTabSelected);
                NotifyOfPropertyChange(() => IsCheckTabSelected);
                // Started without awaiting; exceptions from this refresh are not observed here.
                DoRefresh(true).Forget();
            }
		}

		public bool IsJobsTabSelected => SelectedTab?.Tab == CheckResultsDashboardTab.Jobs;

        /// <summary>
        /// Also true when SelectedTab is null, since null differs from each of the three excluded
        /// kinds.
        /// </summary>
        public bool IsCheckTabSelected => SelectedTab?.Tab != CheckResultsDashboardTab.Jobs 
                                          && SelectedTab?.Tab != CheckResultsDashboardTab.FailedWindowsUpdates 
                                          && SelectedTab?.Tab != CheckResultsDashboardTab.ActivityFeed;

        public ObservableCollection<CheckResultsDashboardTabItem> Tabs { get; set; }

        /// <summary>
        /// Only raises change notification; nothing in this class filters by it.
        /// </summary>
        public string? SearchPattern
		{
			get => _searchPattern;
			set
			{
				if (value == _searchPattern) return;
				_searchPattern = value;
                NotifyOfPropertyChange();
			}
		}

        /// <summary>
        /// A change saves the filter and forces a refresh through FilterBySelectedFilter, unless
        /// the filter is being applied from storage.
        /// </summary>
        public bool ShowSuccess
        {
            get => _showSuccess;
            set
            {
                if (value == _showSuccess) return;
                _showSuccess = value;
                FilterBySelectedFilter();
                NotifyOfPropertyChange();
            }
        }

        public bool ShowWarnings
        {
            get => _showWarnings;
            set
            {
                if (value == _showWarnings) return;
                _showWarnings = value;
                FilterBySelectedFilter();
                NotifyOfPropertyChange();
            }
        }

        public bool ShowErrors
        {
            get => _showErrors;
            set
            {
                if (value == _showErrors) return;
                _showErrors = value;
                FilterBySelectedFilter();
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// FilterBySelectedFilter runs even when Set reports no change.
        /// </summary>
        public bool HideOfflineWorkstations
		{
			get => _hideOfflineWorkstations; 
			set
			{
				Set(ref _hideOfflineWorkstations, value);
                FilterBySelectedFilter();
			}
		}

        /// <summary>
        /// The saved status list is built from success, warning and error only, so this toggle
        /// saves and refreshes without changing the statuses sent.
        /// </summary>
        public bool ShowNotRun
        {
            get => _showNotRun;
            set
            {
                if (value == _showNotRun) return;
                _showNotRun = value;
                FilterBySelectedFilter();
                NotifyOfPropertyChange();
            }
        }

		public bool ShowCustomerSearchBar { get; set; }

		/// <summary>
		/// Set true when the overview load yields no container; while true, non-forced refreshes
		/// are skipped.
		/// </summary>
		public bool NoResults
		{
			get => _noResults;
			set
			{
				if (value == _noResults) return;
				_noResults = value;
				NotifyOfPropertyChange(nameof(NoResults));
			}
		}

		public bool IsLoading
		{
			get => _isLoading;
			set
			{
				if (value == _isLoading) return;
				_isLoading = value;
				NotifyOfPropertyChange(nameof(IsLoading));
			}
		}

		/// <summary>
		/// Null when the count response holds no entry for that status.
		/// </summary>
		public string? TotalOkResults
		{
			get => _totalOkResults;
			set
			{
				if (value == _totalOkResults) return;
				_totalOkResults = value;
				NotifyOfPropertyChange(nameof(TotalOkResults));
			}
		}

		public string? TotalWarningsResults
		{
			get => _totalWarningsResults;
			set
			{
				if (value == _totalWarningsResults) return;
				_totalWarningsResults = value;
				NotifyOfPropertyChange(nameof(TotalWarningsResults));
			}
		}

		public string? TotalErrorsResults
		{
			get => _totalErrorsResults;
			set
			{
				if (value == _totalErrorsResults) return;
				_totalErrorsResults = value;
				NotifyOfPropertyChange(nameof(TotalErrorsResults));
			}
		}

		public bool ShowPopoutButton
        {
            get => _showPopoutButton;
            set
            {
                if (value == _showPopoutButton) return;
                _showPopoutButton = value;
                NotifyOfPropertyChange(nameof(ShowPopoutButton));
            }
        }

		/// <summary>
		/// PopoutDashboard sets this on the new instance; a popped-out instance keeps
		/// auto-refreshing even when auto refresh is off.
		/// </summary>
		public bool IsPoppedOut
		{
			get => _isPoppedOut;
			set => Set(ref _isPoppedOut, value);
		}

		/// <summary>
		/// Initialize sets this from the general settings' AutoRefreshDefault.
		/// </summary>
		public bool EnableAutoRefresh
		{
			get => _enableAutoRefresh;
			set => Set(ref _enableAutoRefresh, value);
		}

		public ObservableCollection<string> DeviceClasses
		{
			get => _deviceClasses;
			set => Set(ref _deviceClasses, value);
		}

		/// <summary>
		/// Compared by order and content, so the same classes in a different order count as a
		/// change and trigger a save and refresh.
		/// </summary>
		public List<object> SelectedDeviceClasses
		{
			get => _selectedDeviceClasses;
			set
			{
				if (!value.SequenceEqual(_selectedDeviceClasses))
                {
                    Set(ref _selectedDeviceClasses, value);
                    FilterBySelectedFilter();
				}
			}
		}

		public ICommand RefreshCommand { get; set; }
		public ICommand CollapsAllCommand { get; set; }
		public ICommand PopoutDashboardCommand { get; set; }
		public ICommand ShowHelpAlertCommand { get; set; }
		public ICommand ShowResultOverviewCommand { get; set; }
        public ICommand SaveLayoutCommand { get; set; }
        public ICommand<CheckResultsDashboardTab?> AddTabCommand { get; set; }

        /// <summary>
        /// Counts as changed when either list is null; a change reloads only while the Jobs tab is
        /// selected, and the selection is not saved to storage.
        /// </summary>
        public List<object> SelectedJobTypes
        {
            get => _selectedJobTypes;
            set
            {
                var changed = (_selectedJobTypes == null || value == null || !value.SequenceEqual(_selectedJobTypes));

                if (changed)
                {
                    Set(ref _selectedJobTypes, value);

                    if (IsJobsTabSelected)
                    {
                        DoRefresh(true).Forget();
                    }
                }
            }
        }

        public IEnumerable<JobRepeatFilterOption> JobRepeatFilterOptions => Enum.GetValues(typeof(JobRepeatFilterOption)).Cast<JobRepeatFilterOption>();

        /// <summary>
        /// Set returns true only when the value changed, so re-picking the current option does not
        /// reload.
        /// </summary>
        public JobRepeatFilterOption SelectedJobRepeatFilter
        {
            get => _selectedJobRepeatFilter;
            set
            {
                if (Set(ref _selectedJobRepeatFilter, value) && IsJobsTabSelected)
                {
                    DoRefresh(true).Forget();
                }
            }
        }

        #region Filters

        /// <summary>
        /// Builds a filter model from the three status toggles, the device classes and the offline
        /// flag, saves it and forces a reload. For example, with success and errors on and warnings
        /// off, AppliedFilter becomes [Success, Error].
        /// </summary>
        private void FilterBySelectedFilter()
        {
	        // Guards against re-entry while SetFilter assigns several filter properties in a row;
	        // without it each setter would save the half-built filter and start a refresh. The
	        // field starts true, so nothing is saved or refreshed until SetFilterConditions has
	        // applied the stored or the default filter.
	        if (_filterOptionsBeeingSet)
		        return;

	        var filter = new List<MonCheckResult>();

	        if (_showSuccess)
		        filter.Add(MonCheckResult.Success);
	        if (_showWarnings)
		        filter.Add(MonCheckResult.Warning);
	        if (_showErrors)
		        filter.Add(MonCheckResult.Error);

	        // Replacing _allSetFilter is what makes the tab loaders read the new statuses on the
	        // refresh below.
	        _allSetFilter = new AppliedFilterModel
	        {
		        AppliedFilter = filter.Cast<MonCheckResult?>().ToList(),
		        DeviceClasses = SelectedDeviceClasses.Cast<string>().ToList(),
		        HideOfflineWorkstations = this.HideOfflineWorkstations,
	        };

	        _storageService.SaveLocalInformation(_allSetFilter);

	        // Not awaited, so the setter returns before the reload finishes.
	        DoRefresh(true);
        }

		/// <summary>
		/// Has an event-handler shape but Initialize calls it directly with null arguments. Uses
		/// the stored filter when both statuses and device classes were saved; otherwise it applies
		/// defaults and saves them.
		/// </summary>
		private void SetFilterConditions(object? sender, ActivationEventArgs e)
        {
			var result = _storageService.LoadLocalInformation<AppliedFilterModel>();
			// A stored empty list is not null, so it still takes the stored path and leaves all
			// three status toggles off.
			_appliedFilter = result.AppliedFilter?.Where(x => x.HasValue).Cast<MonCheckResult>().ToList();
			_storedDeviceClasses = result.DeviceClasses;
            // Assigned through the field so no save or refresh starts.
            _hideOfflineWorkstations = result.HideOfflineWorkstations;

            // A model from an earlier call is kept and updated instead of replaced.
            if (_allSetFilter == null)
            {
	            _allSetFilter = new AppliedFilterModel();
            }

            // Runs before the early return, so _allSetFilter.AppliedFilter mirrors the stored
            // statuses; on the default path the defaults below replace it.
            _allSetFilter.AppliedFilter = _appliedFilter?.Cast<MonCheckResult?>().ToList();
            // Assigned through the field; SetFilter later assigns an equal list, so the property
            // setter sees no change and raises no notification.
            _selectedDeviceClasses = _storedDeviceClasses?.Cast<object>().ToList();

            // Both parts are required; statuses stored without device classes fall through to the
            // defaults.
            if (_appliedFilter != null && _storedDeviceClasses != null)
            {
                SetFilter();
                return;
            }

            // Fields are assigned directly, so no setter saves, refreshes or raises change
            // notification for these defaults.
            _showSuccess = true;
            _showWarnings = true;
            _showErrors = true;
            _showNotRun = true;
            _selectedDeviceClasses = DeviceClasses.Cast<object>().ToList();
            _hideOfflineWorkstations = false;

            // ShowNotRun is turned on above, but the saved default holds only the three statuses
            // that the filter model can express. The default is applied as a stored filter is.
            _allSetFilter = new AppliedFilterModel()
            {
	            AppliedFilter = new List<MonCheckResult?>{MonCheckResult.Success, MonCheckResult.Warning, MonCheckResult.Error},
	            DeviceClasses = SelectedDeviceClasses.Cast<string>().ToList(),
	            HideOfflineWorkstations = false,
            };
            _storageService.SaveLocalInformation(_allSetFilter);
            // Cleared here only on the default path; on the stored path SetFilter clears it.
            _filterOptionsBeeingSet = false;
		}

		#endregion
		

		#region Commands
		
		/// <summary>
		/// Asynchronous commands wrap the Task-returning methods and DelegateCommand wraps the
		/// synchronous ones.
		/// </summary>
		private void InitCommands()
		{
			RefreshCommand = new AsyncCommand(ManualRefresh);
			PopoutDashboardCommand = new AsyncCommand(PopoutDashboard);
			ShowHelpAlertCommand = new DelegateCommand(ShowHelpAlert);
			ShowResultOverviewCommand = new AsyncCommand<MonCheckResult?>(ShowResultOverview);
            SaveLayoutCommand = new DelegateCommand(SaveLayout);
            AddTabCommand = new AsyncCommand<CheckResultsDashboardTab?>(AddTab);
        }

        /// <summary>
        /// Clears the row collections of the overview, list, device-overview and job tabs;
        /// failed-update and activity-feed tabs keep their data.
        /// </summary>
        private void ClearAllTabs()
        {
			foreach (var tab in Tabs.EmptyIfNull())
			{
				switch (tab.ViewModel)
				{
					case CustomerResultsOverviewViewModel result:
						result.Devices?.Clear();
						break;
					case ListViewViewModel list:
						list.CheckResults?.Clear();
						break;
					case CustomerSiteDeviceOverviewTabsViewModel overview:
						overview.ServerCustomerSiteDeviceOverviewViewModel?.CustomerSiteDevices?.Clear();
						overview.WorkstationsCustomerSiteDeviceOverviewViewModel?.CustomerSiteDevices?.Clear();
						overview.AllDevicesCustomerSiteDeviceOverviewViewModel?.CustomerSiteDevices?.Clear();
						break;
					case JobDashboardViewModel jobs:
						jobs.JobResults?.Clear();
						break;
				}
			}
		}

		/// <summary>
		/// Fetches customer overviews for the selected device classes and the one clicked status,
		/// opens an 800×500 result window without waiting for it, then hands the data to its view
		/// model.
		/// </summary>
		private async Task ShowResultOverview(MonCheckResult? parameter)
		{
			// The helper object sets IsLoading through the lambda and is disposed when the method
			// ends.
			using var _ = IsLoadingHelper.Set((f) => IsLoading = f);
			var viewModel = IoC.Get<CheckResultViewModel>();

			var settings = WindowSettings.WithSize(800, 500, 800, 500);

			// Get data
			var customerOverview = await _monitoringCheckService.GetMonitoringCustomerDashboardOverviews(new MonitoringDashboardFilter
			{
				DeviceClasses = SelectedDeviceClasses.Cast<string>().ToList(),
				ResultsStatus = parameter.ObjectToList(),
				CustomerI3Ds = _customerI3Ds
			});

			// Open window
			_windowManager.ShowWindowAsync(viewModel, null, settings).Forget();

			viewModel.Initialize(customerOverview.Data);
		}

		#endregion

		private void ShowHelpAlert()
		{
			_messageManager.Show(LocalizedStrings.InDenEinstellungenDerBrimeVanFindenSieWeitereEinstellmöglichkeitenWieZBDenDashboardMode, string.Empty);
		}

		/// <summary>
		/// Opens the same dashboard in a separate 1280×720 window backed by a view model resolved
		/// from IoC. Its Initialize runs without awaiting, with the customer search bar shown when
		/// more than one customer is set (for example [1, 2] gives true, null gives false) and no
		/// popout button.
		/// </summary>
		public Task PopoutDashboard()
		{
			var viewModel = IoC.Get<CheckResultsDashboardViewModel>();
			viewModel.IsPoppedOut = true;

			viewModel.Initialize(_customerI3Ds, _customerI3Ds.EmptyIfNull().Count() > 1, false).Forget();

			// The close callback clears IsPoppedOut on this instance, not on the popped-out one.
			var seperatedWindowViewModel = new SeperatedCheckResultsViewModel(viewModel, () => IsPoppedOut = false);

			var content = new SeperatedCheckResultsView{ DataContext = seperatedWindowViewModel };

			var window = new Window
			{
				WindowState = WindowState.Normal,
				WindowStyle = WindowStyle.SingleBorderWindow,
				Width = 1280,
				Height = 720,
				Content = content,
				Padding = new Thickness(0),
				Title = LocalizedStrings.Monitoring_CheckResultsDashbord_Title
			};

			window.Show();

			// The window is shown non-modally, so the method finishes at once.
			return Task.CompletedTask;
		}

		/// <summary>
		/// Only TriggerRefresh calls this without force; every other caller forces it, so the
		/// early-return guard applies only to refreshes raised by the overview tab. Forced calls
		/// read SelectedTab.Tab directly, so a tab must be selected first.
		/// </summary>
		public async Task DoRefresh(bool force = false)
		{
			if (!force)
			{
				if (IsPoppedOut || NoResults || !EnableAutoRefresh || SelectedTab == null || _customerI3Ds == null) return;
			}

			// Fetched once; when the response data is null, the next refresh asks again.
			_monSetting ??= (await _monitoringDeviceService.GetMonSettings()).Data;

            // Each branch casts SelectedTab.ViewModel to the type that Initialize and AddTab
            // create for that tab kind.
            if (SelectedTab.Tab == CheckResultsDashboardTab.Overview)
			{
				await CreateViewAndLoadChecksByCustomers(_customerI3Ds, _customers);
			}
			else if (SelectedTab.Tab == CheckResultsDashboardTab.ListView)
			{
				await LoadListView();
			}
			else if (SelectedTab.Tab == CheckResultsDashboardTab.RemoteAccess)
			{
				// The first load goes through LoadCustomerSiteDeviceView; later loads reinitialize
				// the view model directly.
				if (_firstTime)
				{
					await ((CustomerSiteDeviceOverviewTabsViewModel)SelectedTab.ViewModel).Initialize(null, null, _allSetFilter.AppliedFilter.Cast<MonCheckResult>().ToList(), _hideOfflineWorkstations, null, SelectedDeviceClasses?.Cast<string>().ToList());
				}
				else
				{
					await LoadCustomerSiteDeviceView();
					_firstTime = true;
				}
			}
			else if (SelectedTab.Tab == CheckResultsDashboardTab.Jobs)
			{
				await LoadJobsView();
			}
			else if (SelectedTab.Tab == CheckResultsDashboardTab.FailedWindowsUpdates)
			{
				await LoadFailedUpdates();
			}
			else if (SelectedTab.Tab == CheckResultsDashboardTab.ActivityFeed)
			{
				await LoadActivityFeedView();
			}

			// The totals are reloaded after every tab kind, including jobs and the activity feed.
			await LoadResultCount();
		}

		/// <summary>
		/// Counts results for the selected device classes and customers, ignoring the status and
		/// offline filters. For example, data [{Success, 12}, {Error, 3}] sets the totals to "12",
		/// null and "3".
		/// </summary>
		private async Task LoadResultCount()
		{
			// Get overall result count
            var counts = await _monitoringCheckService.GetMonitoringDeviceDashboardResultCount(new MonitoringDeviceDashboardResultCountFilter
            {
				DeviceClasses = _selectedDeviceClasses?.Cast<string>().ToList(),
				CustomerI3Ds = _customerI3Ds,
            });

            TotalOkResults = counts.Data.FirstOrDefault(x => x.CheckResult == MonCheckResult.Success)?.Count.ToString();
            TotalWarningsResults = counts.Data.FirstOrDefault(x => x.CheckResult == MonCheckResult.Warning)?.Count.ToString();
            TotalErrorsResults = counts.Data.FirstOrDefault(x => x.CheckResult == MonCheckResult.Error)?.Count.ToString();
		}

        public async Task ManualRefresh()
		{
			await DoRefresh(true);
		}

		/// <summary>
		/// Runs in this order: filter restore, fixed and stored tabs, tab selection, customer and
		/// site loading, then the auto-refresh loop. Selecting the tab starts a refresh before
		/// customers are loaded; on the all-customers path the overview loader then returns early
		/// because both customer lists are still null.
		/// </summary>
		public async Task Initialize(List<int>? customerI3Ds = null, bool showCustomerSearchBar = false, bool showPopoutButton = true)
		{
			ShowPopoutButton = showPopoutButton;
			// A null list means load every customer; Initialize fills the list itself below.
			_loadAllCustomerDevices = customerI3Ds is null;
			_customerI3Ds = customerI3Ds;
			ShowCustomerSearchBar = showCustomerSearchBar;
			// The device search bar is shown exactly when the customer search bar is hidden.
			_showDeviceSearchBar = !showCustomerSearchBar;

			SetFilterConditions(this, null);
			List<CustomerPreviewDTO>? result = null;

			var generalSettings = _localInformationStorageService.LoadLocalInformation<DocuBoardGeneralSettings>();
			var dashboardSettings = _localInformationStorageService.LoadLocalInformation<LocalMonitoringDashboardCollection>();

			EnableAutoRefresh = generalSettings.AutoRefreshDefault;

			// The fixed tabs use the default layout key, while stored tabs use their own keys so
			// their layouts are saved separately.
			var tab1Vm = new CustomerResultsOverviewViewModel(_windowManager, _messageManager, _monitoringCheckService, _authenticationHandler,
				_rmmAgentTaskService, _supRemoService, _serverService, _cveSecurityIssueService, _phyNetService, _reportManager, _monJobService, _showDeviceSearchBar, _localInformationStorageService, true, CheckResultDashboardTabs.Default);
			var tab2Vm = new ListViewViewModel(_authenticationHandler, _messageManager, _windowManager, _monitoringCheckService, _monitoringCheckBundleService, _contextMenuHelper, _localInformationStorageService, CheckResultDashboardTabs.Default);
			var tab3Vm = IoC.Get<CustomerSiteDeviceOverviewTabsViewModel>();
			var tab5Vm = IoC.Get<JobDashboardViewModel>(); 
			var tab6Vm = IoC.Get<FailedWindowsUpdateHistoryViewModel>();
            var tab7Vm = IoC.Get<ActivityFeedViewModel>();

			// The six fixed tabs get no remove command; only stored tabs can be removed.
			Tabs.Add(new CheckResultsDashboardTabItem
			{
				Header = LocalizedStrings.CheckResultsDashboardView_Gridansicht, Tab = CheckResultsDashboardTab.Overview, ViewModel = tab1Vm
			});
			Tabs.Add(new CheckResultsDashboardTabItem
			{
				Header = LocalizedStrings.CheckResultsDashboardView_Listenansicht,
				Tab = CheckResultsDashboardTab.ListView,
				ViewModel = tab2Vm
			});
			Tabs.Add(new CheckResultsDashboardTabItem
			{
				Header = LocalizedStrings.Schnellkonfiguration, Tab = CheckResultsDashboardTab.RemoteAccess, ViewModel = tab3Vm
			});
            Tabs.Add(new CheckResultsDashboardTabItem
			{
				Header = LocalizedStrings.Aufgaben, Tab = CheckResultsDashboardTab.Jobs, ViewModel = tab5Vm
			});            
            Tabs.Add(new CheckResultsDashboardTabItem
			{
				Header = LocalizedStrings.CheckResultsDashboardViewModel_FailedUpdates, Tab = CheckResultsDashboardTab.FailedWindowsUpdates, ViewModel = tab6Vm
			});
            Tabs.Add(new CheckResultsDashboardTabItem
			{
				Header = LocalizedStrings.ActivityFeed, Tab = CheckResultsDashboardTab.ActivityFeed, ViewModel = tab7Vm
			});

            // Stored tabs are appended in ascending Index order after the fixed ones; a null
            // collection adds none.
            foreach (var tabSetting in dashboardSettings.LocalMonitoringDashboards.EmptyIfNull().OrderBy(x => x.Index))
			{
				ICheckResultDashboardTab? viewModel = null;

				// A tab kind not matched here leaves the view model null, but the tab is still
				// added.
				switch (tabSetting.Tab)
				{
					case CheckResultsDashboardTab.Overview:
						viewModel = new CustomerResultsOverviewViewModel(_windowManager, _messageManager, _monitoringCheckService, _authenticationHandler,
							_rmmAgentTaskService, _supRemoService, _serverService, _cveSecurityIssueService, _phyNetService ,_reportManager, _monJobService, _showDeviceSearchBar, _localInformationStorageService, true, tabSetting.LayoutKey);
						break;
					case CheckResultsDashboardTab.ListView:
						viewModel = new ListViewViewModel(_authenticationHandler, _messageManager, _windowManager, _monitoringCheckService, _monitoringCheckBundleService, _contextMenuHelper, _localInformationStorageService, tabSetting.LayoutKey);
						break;
					case CheckResultsDashboardTab.RemoteAccess:
						viewModel = IoC.Get<CustomerSiteDeviceOverviewTabsViewModel>();
						viewModel.LayoutKey = tabSetting.LayoutKey;
						break;
					case CheckResultsDashboardTab.ActivityFeed:
						viewModel = IoC.Get<ActivityFeedViewModel>();
                        viewModel.LayoutKey = tabSetting.LayoutKey;
						break;
					case CheckResultsDashboardTab.Jobs:
						viewModel = IoC.Get<JobDashboardViewModel>();
						viewModel.LayoutKey = tabSetting.LayoutKey;
						break;
					case CheckResultsDashboardTab.FailedWindowsUpdates:
						viewModel = IoC.Get<FailedWindowsUpdateHistoryViewModel>();
						viewModel.LayoutKey = tabSetting.LayoutKey;
						break;
                }

				var tabItem = new CheckResultsDashboardTabItem
				{
					Header = tabSetting.Header,
					Tab = tabSetting.Tab,
					ViewModel = viewModel
				};

				// Removes the tab, reloads the stored dashboards so other changes are kept, and
				// deletes the entry whose layout key matches this tab's.
				tabItem.SetRemoveCommand(
					() =>
					{
						Tabs.Remove(tabItem);

						var settings = _localInformationStorageService.LoadLocalInformation<LocalMonitoringDashboardCollection>();
						settings.LocalMonitoringDashboards.RemoveWhere(x => x.LayoutKey == tabItem.ViewModel.LayoutKey);
						_localInformationStorageService.SaveLocalInformation(settings);

						return null;
					});

                Tabs.Add(tabItem);
			}

            // First throws if no tab matches; without a stored choice, no tab is selected here.
            if (generalSettings.CheckResultsDashboardTab.HasValue)
			{
				SelectedTab = Tabs.First(x => x.Tab == generalSettings.CheckResultsDashboardTab);
			}

            if (customerI3Ds is null)
            {
				// When customer loading fails, Initialize returns before loading sites and before
				// starting the auto-refresh loop.
				var customerResult = await LoadAllCustomers();
				if (customerResult == null)
					return;

				result = customerResult;

				_customers = result;
				_customerI3Ds = result.Select(x => x.I3D).ToList();
            }

            // Sites are loaded once per instance, for the customer ids known at this point.
            if (_customerSites is null)
            {
	            await LoadCustomerSites(_customerI3Ds);
            }

            // Started without awaiting; it runs for the lifetime of this instance.
            TriggerInfinityAutoRefresh().Forget();
		}

		/// <summary>
		/// Raises the flag around the property assignments so their setters skip saving and
		/// refreshing. The flag is cleared afterwards, so later user changes go through
		/// FilterBySelectedFilter. Needs _appliedFilter and _storedDeviceClasses to be non-null, which
		/// SetFilterConditions checks before calling.
		/// </summary>
		private void SetFilter()
		{
			_filterOptionsBeeingSet = true;

			// Each setter calls FilterBySelectedFilter, which returns at once because the flag is
			// raised.
			ShowSuccess = _appliedFilter!.Any(x => x == MonCheckResult.Success);
            ShowWarnings = _appliedFilter!.Any(x => x == MonCheckResult.Warning);
            ShowErrors = _appliedFilter!.Any(x => x == MonCheckResult.Error);
			SelectedDeviceClasses = _storedDeviceClasses!.Cast<object>().ToList();

			_filterOptionsBeeingSet = false;
		}

		/// <summary>
		/// Reads the interval on every pass, so a changed setting applies to the next wait. A
		/// stored value of 30 waits 30,000 ms, and 0 or no setting waits 60 seconds.
		/// </summary>
		private async Task TriggerInfinityAutoRefresh()
		{
			while (true)
			{
				try
				{
					var localRefreshInterval = _storageService.LoadLocalInformation<MonitoringSettingsModel>();
                    int refreshInterval;

					if (localRefreshInterval is null || localRefreshInterval.RefreshInterval == 0) refreshInterval = 60_000; // Default = 60 seconds
					else refreshInterval = localRefreshInterval.RefreshInterval * 1000;

					await Task.Delay(refreshInterval);

					// A popped-out dashboard refreshes even when auto refresh is off.
					if (!EnableAutoRefresh && !IsPoppedOut)
                        continue;

					// Forced, so NoResults and a missing customer list do not stop the loop.
					await DoRefresh(true);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Loads device results for every check type and passes them to the overview tab as one
		/// container. The work runs on a thread-pool thread, and an empty result sets NoResults.
		/// </summary>
		private async Task CreateViewAndLoadChecksByCustomers(List<int>? customerI3Ds = null, List<CustomerPreviewDTO>? result = null)
		{
			if (customerI3Ds is null && result is null)
				return;

			using var _ = IsLoadingHelper.Set((f) => IsLoading = f);

			// A fallback filter with the three statuses and all device classes, used when none has
			// been set yet.
			if (_allSetFilter is null)
			{
				_allSetFilter = new AppliedFilterModel();
				_allSetFilter.AppliedFilter = new List<MonCheckResult?>{MonCheckResult.Success, MonCheckResult.Warning, MonCheckResult.Error};
				_allSetFilter.DeviceClasses = DeviceClasses!.ToList();
			}

			CustomerContentContainer? overview;

			var filter = new MonitoringDeviceDashboardFilter
			{
				CustomerI3Ds = customerI3Ds ?? result.Select(x => x.I3D).ToList(),
				CheckResults = _allSetFilter.AppliedFilter.Where(x => x.HasValue).Cast<MonCheckResult>().ToList(),
                DeviceClasses = SelectedDeviceClasses.Cast<string>().ToList(),
				CheckTypes = Enum.GetValues(typeof(MonCheckType)).Cast<MonCheckType>().ToList(),
				LoadOnlyOnlineDevices = _hideOfflineWorkstations
            };

			overview = await Task.Run(() => GenerateCustomerContentContainer(filter));

			if (overview == null)
			{
				NoResults = true;
				return;
			}

			// Cleared after a successful load so non-forced refreshes run again.
			if (NoResults)
				NoResults = false;

            ((CustomerResultsOverviewViewModel)SelectedTab.ViewModel).TriggerRefresh -= TriggerRefresh;
            ((CustomerResultsOverviewViewModel)SelectedTab.ViewModel).TriggerRefresh += TriggerRefresh;
			((CustomerResultsOverviewViewModel)SelectedTab.ViewModel).Initialize(overview);
            ((CustomerResultsOverviewViewModel)SelectedTab.ViewModel).OnRefreshed?.Invoke(this, null);
        }

        /// <summary>
        /// Requests overviews for the filter's statuses plus a null entry, so results without a
        /// status are included.
        /// </summary>
        private async Task LoadListView()
		{
			using (IsLoadingHelper.Set((f) => IsLoading = f))
			{
				var results = new List<MonCheckResult?>();
				results.AddRange(_allSetFilter.AppliedFilter.Cast<MonCheckResult?>());
				results.Add(null);

				var overview = await _monitoringCheckService.GetMonitoringCustomerDashboardOverviews(new MonitoringDashboardFilter
				{
					DeviceClasses = SelectedDeviceClasses.Cast<string>().ToList(),
					ResultsStatus = results,
					CustomerI3Ds = _customerI3Ds,
					OnlyOnlineDevices = this.HideOfflineWorkstations
				});

				((ListViewViewModel)SelectedTab.ViewModel).Initialize(overview.Data, _customerSites);
			}

            ((ListViewViewModel)SelectedTab.ViewModel).OnRefreshed?.Invoke(this, null);
        }

		/// <summary>
		/// Passes the filter statuses, offline flag, mon setting and device classes; with a
		/// customer list only its first id is used, so [7, 9] loads customer 7.
		/// </summary>
		private async Task LoadCustomerSiteDeviceView()
		{
			using var _ = IsLoadingHelper.Set((f) => IsLoading = f);
			var deviceClasses = _selectedDeviceClasses?.Cast<string>().ToList();

			if (_loadAllCustomerDevices)
			{
				await ((CustomerSiteDeviceOverviewTabsViewModel)SelectedTab.ViewModel).Initialize(null, null, _allSetFilter.AppliedFilter.Cast<MonCheckResult>().ToList(), _hideOfflineWorkstations, _monSetting, deviceClasses);
			}
			else
			{
				await ((CustomerSiteDeviceOverviewTabsViewModel)SelectedTab.ViewModel).Initialize(null, _customerI3Ds.FirstOrDefault(),  _allSetFilter.AppliedFilter.Cast<MonCheckResult>().ToList(), _hideOfflineWorkstations, _monSetting, deviceClasses);
			}
		}
		
		/// <summary>
		/// Pushes the selected job types and repeat option into the job view model before loading;
		/// the option Both maps to null.
		/// </summary>
		private async Task LoadJobsView()
		{
            var viewModel = (JobDashboardViewModel)SelectedTab.ViewModel;
            viewModel.SelectedJobTypes = _selectedJobTypes?.OfType<MonJobType>().ToList();
            viewModel.RepeatFilter = SelectedJobRepeatFilter switch
            {
                JobRepeatFilterOption.NonRepeated => false,
                JobRepeatFilterOption.Repeated => true,
                _ => null
            };

			if (_loadAllCustomerDevices)
			{
				await viewModel.LoadData();
			}
			else
			{
				await viewModel.LoadData(_customerI3Ds!);
			}
		}

		/// <summary>
		/// With a customer list only the first id is passed; an empty list yields 0.
		/// </summary>
		private async Task LoadFailedUpdates()
		{
			using var _ = IsLoadingHelper.Set((f) => IsLoading = f);

			if (_loadAllCustomerDevices)
			{
				await ((FailedWindowsUpdateHistoryViewModel)SelectedTab.ViewModel).Initialize(null);
			}
			else
			{
				await ((FailedWindowsUpdateHistoryViewModel)SelectedTab.ViewModel).Initialize(_customerI3Ds.FirstOrDefault());
			}
		}

		/// <summary>
		/// The all-customers path passes 0 with true as the last argument; otherwise the first
		/// customer is passed with the monitoring-device object kind.
		/// </summary>
		private async Task LoadActivityFeedView()
		{
			using var _ = IsLoadingHelper.Set((f) => IsLoading = f);
			if (_loadAllCustomerDevices)
			{
				await ((ActivityFeedViewModel)SelectedTab.ViewModel).Initialize(0, default, default, null, true);
			}
			else
			{
				await ((ActivityFeedViewModel)SelectedTab.ViewModel).Initialize(_customerI3Ds.FirstOrDefault(), BradefenObjectKindNumeric.MonitoringDevice, default, BradefenObjectKindNumeric.Monitoring);
			}
		}

        /// <summary>
        /// Delegates to the selected tab, which saves under its own layout key.
        /// </summary>
        private void SaveLayout()
        {
			SelectedTab.ViewModel.SaveLayout();
		}

		/// <summary>
		/// Handler for the overview tab's TriggerRefresh event; the refresh is not forced, so the
		/// guard in DoRefresh applies.
		/// </summary>
		private async void TriggerRefresh(object? sender, EventArgs e)
		{
            await DoRefresh();
		}

		/// <summary>
		/// Asks for the tab kind when none is given and then for a name; cancelling either prompt
		/// adds nothing. The entry is saved before the view model is built, with a new GUID layout
		/// key.
		/// </summary>
		private async Task AddTab(CheckResultsDashboardTab? tabTypeParam)
		{
			if (tabTypeParam is null)
			{
				var enumPromptResult = await IoC.Get<EnumPromptViewModel<CheckResultsDashboardTab>>().ShowDialog(LocalizedStrings.TabHinzufügen);

				if (enumPromptResult.Item1 != true)
					return;

				tabTypeParam = enumPromptResult.Item2;
			}

			var tabNamePrompt = await IoC.Get<TextPromptViewModel>().ShowDialog(LocalizedStrings.TabNameAngeben);

			if (tabNamePrompt.Item1 != true)
				return;

			var dashboards = _localInformationStorageService.LoadLocalInformation<LocalMonitoringDashboardCollection>();
			var db = new LocalMonitoringDashboard
			{
				Header = tabNamePrompt.Item2, Tab = tabTypeParam.Value, LayoutKey = Guid.NewGuid().ToString(), Index = dashboards.LocalMonitoringDashboards.IsNullOrEmpty() ? 0 : dashboards.LocalMonitoringDashboards.Max(x => x.Index) + 1
			};
			dashboards.LocalMonitoringDashboards ??= new List<LocalMonitoringDashboard>();
			dashboards.LocalMonitoringDashboards.Add(db);
			_localInformationStorageService.SaveLocalInformation(dashboards);

			ICheckResultDashboardTab? viewModel = null;

			switch (tabTypeParam)
			{
				case CheckResultsDashboardTab.Overview:
					viewModel = new CustomerResultsOverviewViewModel(_windowManager, _messageManager, _monitoringCheckService, _authenticationHandler,
						_rmmAgentTaskService, _supRemoService, _serverService, _cveSecurityIssueService, _phyNetService ,_reportManager, _monJobService, _showDeviceSearchBar, _localInformationStorageService, true, db.LayoutKey);
					break;
				case CheckResultsDashboardTab.ListView:
					viewModel = new ListViewViewModel(_authenticationHandler, _messageManager, _windowManager, _monitoringCheckService, _monitoringCheckBundleService, _contextMenuHelper, _localInformationStorageService, db.LayoutKey);
					break;
				case CheckResultsDashboardTab.RemoteAccess:
					viewModel = IoC.Get<CustomerSiteDeviceOverviewTabsViewModel>();
					viewModel.LayoutKey = db.LayoutKey;
					break;
				case CheckResultsDashboardTab.Jobs:
					viewModel = IoC.Get<JobDashboardViewModel>();
					viewModel.LayoutKey = db.LayoutKey;
					break;
				case CheckResultsDashboardTab.FailedWindowsUpdates:
					viewModel = IoC.Get<FailedWindowsUpdateHistoryViewModel>();
					viewModel.LayoutKey = db.LayoutKey;
					break;
				case CheckResultsDashboardTab.ActivityFeed:
					viewModel = IoC.Get<ActivityFeedViewModel>();
					viewModel.LayoutKey = db.LayoutKey;
					break;
			}

			var tabItem = new CheckResultsDashboardTabItem
			{
				Header = db.Header,
				Tab = db.Tab,
				ViewModel = viewModel,
                Index = db.Index
			};

			tabItem.SetRemoveCommand(
				() =>
				{
					Tabs.Remove(tabItem);

					var settings = _localInformationStorageService.LoadLocalInformation<LocalMonitoringDashboardCollection>();
					settings.LocalMonitoringDashboards.RemoveWhere(x => x.LayoutKey == tabItem.ViewModel.LayoutKey);
					_localInformationStorageService.SaveLocalInformation(settings);

					return null;
				});

			Tabs.Add(tabItem);
			// Selecting the new tab clears all tabs and forces a load of its data.
			SelectedTab = tabItem;
		}

		/// <summary>
		/// Searches with an empty string; any exception yields null, which makes Initialize stop
		/// early.
		/// </summary>
		private async Task<List<CustomerPreviewDTO>?> LoadAllCustomers()
        {
			using var _ = IsLoadingHelper.Set((f) => IsLoading = f);

			try
            {
				var result = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
				return result.Data.ToList();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Wraps the device list in one container carrying the filter's customer ids and the
		/// whole-dashboard name; an empty list still produces a container, and a failed load
		/// produces null.
		/// </summary>
		private async Task<CustomerContentContainer?> GenerateCustomerContentContainer(MonitoringDeviceDashboardFilter filter)
		{
			var overviews = await LoadCheckResultOverview(filter);

			if (overviews == null)
				return null;

			var customer = new CustomerContentContainer
			{
				CustomerI3D = filter.CustomerI3Ds, Name = LocalizedStrings.GesamtesDashboard, Devices = overviews
			};

			return customer;
		}

		/// <summary>
		/// Returns an empty string when no sites are loaded or the id is null, and null when the id
		/// is not found.
		/// </summary>
		private string? MatchCustomerSite(int? customerSiteI3D)
		{
			if (!_customerSites.EmptyIfNull().Any() || customerSiteI3D == null)
				return string.Empty;

			var customerSite = _customerSites.FirstOrDefault(x => x.I3D == customerSiteI3D);

			return customerSite?.Name;
		}

		/// <summary>
		/// Returns an empty string when no customers are loaded, and null when the id is not found.
		/// </summary>
		private string? MatchCustomer(int customerI3D)
		{
			if (!_customers.EmptyIfNull().Any())
				return string.Empty;

			var customer = _customers.FirstOrDefault(x => x.I3D == customerI3D);

			return customer?.Name;
		}

		private async Task LoadCustomerSites(List<int> customerI3Ds)
		{
			var customerSiteResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter
			{
				CustomerI3Ds = customerI3Ds
			});

			// On error _customerSites stays null, so the list loader receives no sites.
			if (customerSiteResult.IsError)
				return;

			_customerSites = customerSiteResult.Data;
		}

        /// <summary>
        /// Uses the minute thresholds from the mon setting, checking error first. With error 15 and
        /// warning 5, a contact 8 minutes ago gives Warning, and a null contact gives Success
        /// because the lifted comparison is false.
        /// </summary>
        private MonCheckResult GetLastContactResult(DateTime? lastContact)
        {
	        if (_monSetting == null)
                return MonCheckResult.Success;

            if (lastContact < DateTime.Now.AddMinutes(-_monSetting.LastContactError))
                return MonCheckResult.Error;
            if (lastContact < DateTime.Now.AddMinutes(-_monSetting.LastContactWarning))
                return MonCheckResult.Warning;

            return MonCheckResult.Success;
        }

        /// <summary>
        /// Uses fixed 10- and 5-minute thresholds, independent of the mon setting; a null contact
        /// gets the success message.
        /// </summary>
        private string GetLastContactMessage(DateTime? lastContact)
        {
            if (lastContact < DateTime.Now.AddMinutes(-10))
                return LocalizedStrings.Monitoring_RemoteAccessView_LastContactErrorMessage;
            if (lastContact < DateTime.Now.AddMinutes(-5))
                return LocalizedStrings.Monitoring_RemoteAccessView_LastContactWarningMessage;

            return LocalizedStrings.Monitoring_RemoteAccessView_LastContactSuccessMessage;
		}

        /// <summary>
        /// Runs on the thread pool through GenerateCustomerContentContainer; an error result
        /// becomes null.
        /// </summary>
        private async Task<List<MonitoringDeviceDashboardDTO>?> LoadCheckResultOverview(MonitoringDeviceDashboardFilter filter)
        {
			var result = await _monitoringCheckService.GetMonitoringDeviceDashboard(filter);

            if (result.IsError) 
				return null;

            return result.Data;
        }
	}
#nullable enable
}
