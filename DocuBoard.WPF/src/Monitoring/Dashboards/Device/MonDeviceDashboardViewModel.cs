/*
 * Backs a per-device monitoring dashboard whose tabs show checks with their latest results, jobs,
 * installed software, services, Windows update history, pending updates, antivirus data, the
 * activity feed and matching assignments. Initialize stores the device, customer, name and class,
 * then loads only the selected tab. Changing SelectedTab, ShowDeactivatedJobs or
 * ShowAllPendingUpdates reloads just the data behind that setting. On the Checks tab, _checks and
 * _results are combined into row view models, and a 60-second polling loop refreshes those rows in
 * place while the screen is active. Commands edit, delete, copy or detach checks and jobs,
 * schedule update jobs and open exception rules, using service calls, dialogs and right checks.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.ServerRack;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Events.Monitoring.Checks;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Monitoring.Checks;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Util;
using DocuBoard.WPF.Views.Monitoring.Dashboards.ActivityFeed;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Device.DeviceAssignments;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceAntivirus;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow;
using DocuBoard.WPF.Views.Monitoring.Dashboards.FailedWindowsUpdateHistory;
using DocuBoard.WPF.Views.Monitoring.Jobs;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Jobs.Models;
using DocuBoard.WPF.Views.WinUpdates.Models;
using DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DeviceOverview.UpdateJobScheduleDialog;
using Nito.AsyncEx;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device
{
	/// <summary>
	/// Screen activation and deactivation start and stop the polling loop. IHandle lets the event
	/// aggregator deliver newly created checks, so they appear in the grid without a reload.
	/// </summary>
	public sealed class MonDeviceDashboardViewModel : Screen, IHandle<OnMonCheckCreated>
	{
		private readonly IAssetManagementServerService _assetManagementServerService;
		private readonly IMonJobService _jobService;
		private readonly IMessageManager _messageManager;
		private readonly IMonConditionalAssignmentService _monConditionalAssignmentService;
		private readonly IMonitoringCheckBundleService _monitoringCheckBundleService;
		private readonly IMonitoringCheckService _monitoringCheckService;
		private readonly IWindowManager _windowManager;
		private readonly IAssetManagementServerService _serverService;
		private readonly IServerRackService _serverRackService;
		private readonly DocuBoard.Contracts.Bradefen.IAssetManagementWindowsUpdateService _windowsUpdateService;
		private readonly IWindowsUpdateService _winUpdateService;
		private readonly IAuthenticationHandler _authenticationHandler;

		/// <summary>
		/// Checks assigned to the device, as last loaded by LoadChecks. Combined with _results to
		/// build ChecksWithResults.
		/// </summary>
		private List<MonCheck> _checks;
		private BindableCollection<MonCheckWithResultsViewModel> _checksWithResults;
		private int _customerI3D;
		private int _deviceI3D;
		private string _deviceName;
		private bool _isLoading = false;
		private ObservableCollection<MonJobWithResultsModel> _jobs;
		private string _deviceClass;
		/// <summary>
		/// Latest check results for the device, replaced by LoadCheckResults on each Checks tab
		/// load and on each poll. GenerateMonCheckWithResultsViewModels and SetResults split it per
		/// check by CheckI3D.
		/// </summary>
		private List<MonCheckDeviceResultDTO> _results;
		private ObservableCollection<MonCheckWithResultsViewModel> _selectedChecks;
		private ObservableCollection<MonJobWithResultsModel> _selectedJobs;
		/// <summary>
		/// Raised by Reload right after it starts a fresh Initialize.
		/// </summary>
		public EventHandler OnDeactivate;
		private WindowsDeviceDashboardViewModel _windowsDeviceDashboardViewModel;
		private ActivityFeedViewModel _activityFeedViewModel;
		private ObservableCollection<AssetManagementApplicationDTO> _software;
		private TabItem _selectedTab;
		public EventHandler SaveLayoutEvent;
		private ObservableCollection<AssetManagementServiceDTO> _services;
		private ObservableCollection<WindowsUpdateHistoryModel> _windowsUpdateHistory;
		private ObservableCollection<WindowsUpdateHistoryModel> _failedWindowsUpdateHistory;
		private ObservableCollection<WindowsUpdateOverviewModel> _pendingUpdates;
		private DeviceAntivirusDashboardViewModel _deviceAntivirusDashboardViewModel;
		private FailedWindowsUpdateHistoryViewModel _failedWindowsUpdateHistoryViewModel;
		private bool _isWindowsDevice;
		private bool _showAllPendingUpdates;
		private List<MonCheckBundleDTO> _bundles;
		private MatchingDeviceAssignmentsViewModel _matchingDeviceAssignmentsViewModel;
		private bool _showDeactivatedJobs;
		/// <summary>
		/// Controls UpdateTask. It is cancelled on deactivation and replaced on reactivation,
		/// because a cancelled source cannot be reused.
		/// </summary>
		private CancellationTokenSource _updateCancellation = new CancellationTokenSource();

		public MonDeviceDashboardViewModel(
			IMonitoringCheckService monitoringCheckService,
			IMessageManager messageManager, IEventAggregator eventAggregator,
			IMonJobService jobService,
			IMonConditionalAssignmentService monConditionalAssignmentService,
			IMonitoringCheckBundleService monitoringCheckBundleService,
			IAssetManagementServerService assetManagementServerService,
			IWindowManager windowManager,
			IAssetManagementServerService serverService,
			IServerRackService serverRackService,
			DocuBoard.Contracts.Bradefen.IAssetManagementWindowsUpdateService windowsUpdateService,
			IWindowsUpdateService winUpdateService,
			IAuthenticationHandler authenticationHandler)
		{
			_monitoringCheckService = monitoringCheckService;
			_messageManager = messageManager;
			_jobService = jobService;
			_monConditionalAssignmentService = monConditionalAssignmentService;
			_monitoringCheckBundleService = monitoringCheckBundleService;
			_assetManagementServerService = assetManagementServerService;
			_windowManager = windowManager;
			_serverService = serverService;
			_serverRackService = serverRackService;
			_windowsUpdateService = windowsUpdateService;
			_winUpdateService = winUpdateService;
			_authenticationHandler = authenticationHandler;

			// Handlers run on the thread that publishes the message, so HandleAsync touches
			// ChecksWithResults on that thread.
			eventAggregator
				.SubscribeOnPublishedThread(this);

			// The selection collections are created before InitCommands, so the CanExecute
			// predicates find a collection from the start.
			SelectedChecks = new ObservableCollection<MonCheckWithResultsViewModel>();
			SelectedJobs = new ObservableCollection<MonJobWithResultsModel>();
			SelectedUpdates = new BindableCollection<WindowsUpdateOverviewModel>();
			// The polling loop starts here, before Initialize has set a device id. It is not
			// awaited. Deactivating the screen stops it, and activating it starts it again.
			UpdateTask().Forget();
			InitCommands();
		}

		public ICommand EditCommand { get; private set; }
		public ICommand DeleteCommand { get; private set; }
		public ICommand DetailsCommand { get; private set; }
		public ICommand EditJobCommand { get; private set; }
		public ICommand DeleteJobCommand { get; private set; }
		public ICommand DetailsJobCommand { get; private set; }
		public ICommand CopyJobCommand { get; private set; }
		public ICommand RefreshCommand { get; private set; }
		public ICommand CopyChecksCommand { get; private set; }
		public ICommand DeleteOkCheckResultsCommand { get; private set; }
		public ICommand SaveOkResultCommand { get; private set; }
		public ICommand InstallUpdateCommand { get; private set; }
		public ICommand OpenSpecialProductsWithNewRuleFromGuidCommand { get; set; }
		public ICommand OpenSpecialProductsWithNewRuleFromKBCommand { get; set; }

		public BindableCollection<MonCheckWithResultsViewModel> ChecksWithResults
		{
			get { return _checksWithResults; }
			set { Set(ref _checksWithResults, value); }
		}

		public ObservableCollection<MonCheckWithResultsViewModel> SelectedChecks
		{
			get { return _selectedChecks; }
			set { Set(ref _selectedChecks, value); }
		}

		public ObservableCollection<MonJobWithResultsModel> Jobs
		{
			get { return _jobs; }
			set { Set(ref _jobs, value); }
		}

		public bool ShowDeactivatedJobs
		{
			get { return _showDeactivatedJobs; }
			set
			{
				Set(ref _showDeactivatedJobs, value);
				// Each change reloads the jobs list at once. The reload is not awaited and cannot
				// be cancelled, and LoadJobs reads the new flag to widen or narrow its filter.
				LoadJobs(CancellationToken.None).Forget();
			}
		}

		public ObservableCollection<MonJobWithResultsModel> SelectedJobs
		{
			get { return _selectedJobs; }
			set { Set(ref _selectedJobs, value); }
		}

		public ObservableCollection<AssetManagementApplicationDTO> Software
		{
			get { return _software; }
			set { Set(ref _software, value); }
		}

		public ObservableCollection<AssetManagementServiceDTO> Services
		{
			get { return _services; }
			set { Set(ref _services, value); }
		}

		public ObservableCollection<WindowsUpdateHistoryModel> WindowsUpdateHistory
		{
			get { return _windowsUpdateHistory; }
			set { Set(ref _windowsUpdateHistory, value); }
		}

		public ObservableCollection<WindowsUpdateHistoryModel> FailedWindowsUpdateHistory
		{
			get { return _failedWindowsUpdateHistory; }
			set { Set(ref _failedWindowsUpdateHistory, value); }
		}

		public ObservableCollection<WindowsUpdateOverviewModel> PendingUpdates
		{
			get { return _pendingUpdates; }
			set { Set(ref _pendingUpdates, value); }
		}

		public ActivityFeedViewModel ActivityFeedViewModel
		{
			get { return _activityFeedViewModel; }
			set { Set(ref _activityFeedViewModel, value); }
		}

		public WindowsDeviceDashboardViewModel WindowsDeviceDashboardViewModel
		{
			get { return _windowsDeviceDashboardViewModel; }
			set { Set(ref _windowsDeviceDashboardViewModel, value); }
		}

		public MatchingDeviceAssignmentsViewModel MatchingDeviceAssignmentsViewModel
		{
			get { return _matchingDeviceAssignmentsViewModel; }
			set { Set(ref _matchingDeviceAssignmentsViewModel, value); }
		}

		public ObservableCollection<WindowsUpdateOverviewModel> SelectedUpdates { get; set; }

		public bool IsLoading
		{
			get { return _isLoading; }
			set { Set(ref _isLoading, value); }
		}

		public TabItem SelectedTab
		{
			get { return _selectedTab; }
			set
			{
				Set(ref _selectedTab, value);
				// Selecting a tab loads that tab's data. LoadTabs dispatches on the tab's Name, so
				// a tab whose Name matches no case loads nothing.
				LoadTabs(CancellationToken.None).Forget();
			}
		}

		public DeviceAntivirusDashboardViewModel DeviceAntivirusDashboardViewModel
		{
			get { return _deviceAntivirusDashboardViewModel; }
			set { Set(ref _deviceAntivirusDashboardViewModel, value); }
		}

		public FailedWindowsUpdateHistoryViewModel FailedWindowsUpdateHistoryViewModel
		{
			get { return _failedWindowsUpdateHistoryViewModel; }
			set { Set(ref _failedWindowsUpdateHistoryViewModel, value); }
		}

		public bool IsWindowsDevice
		{
			get { return _isWindowsDevice; }
			set { Set(ref _isWindowsDevice, value); }
		}

		public bool ShowAllPendingUpdates
		{
			get { return _showAllPendingUpdates; }
			set
			{
				Set(ref _showAllPendingUpdates, value);
				// Reloads pending updates for the stored device, using the filter that
				// LoadOutstandingWindowsUpdatesForDevice builds from this flag.
				LoadOutstandingWindowsUpdatesForDevice(_deviceI3D, CancellationToken.None).Forget();
			}
		}

		public List<MonCheckBundleDTO> Bundles
		{
			get { return _bundles; }
			set { _bundles = value; }
		}

		/// <summary>
		/// Each CanExecute predicate below reads the current selection rather than stored state.
		/// </summary>
		private void InitCommands()
		{
			EditCommand = new AsyncCommand(Edit);
			DeleteCommand = new AsyncCommand(Delete);
			DetailsCommand = new DelegateCommand(Details);
			EditJobCommand = new AsyncCommand(EditJob);
			DeleteJobCommand = new AsyncCommand(DeleteJob);
			DetailsJobCommand = new AsyncCommand(DetailsJob);
			CopyJobCommand = new AsyncCommand(CopyJobs, CanCopyJobs);
			// CopyChecksCommand detaches the device from the selected check's bundle, so its
			// predicate is CanRemoveFromBundle.
			CopyChecksCommand = new AsyncCommand(CopyChecks, CanRemoveFromBundle);
			DeleteOkCheckResultsCommand = new AsyncCommand(DeleteOkCheckResults);
			SaveOkResultCommand = new AsyncCommand(SaveOkResult);
			RefreshCommand = new DelegateCommand(Reload);

			// The three update commands act on SelectedUpdates and are enabled by predicates over
			// that selection.
			InstallUpdateCommand = new AsyncCommand(CreateUpdateJob, CanCreateUpdateJob);
			OpenSpecialProductsWithNewRuleFromGuidCommand = new AsyncCommand(AddNewExceptionRuleFromUpdateId, CanAddExceptionRuleFromUpdateId);
			OpenSpecialProductsWithNewRuleFromKBCommand = new AsyncCommand(AddNewExceptionRuleFromKbNumber, CanAddExceptionRuleFromKbNumber);
		}

		/// <summary>
		/// Enabled when at least one selected update has no update job yet. An empty or null
		/// selection disables it.
		/// </summary>
		private bool CanCreateUpdateJob()
		{
			return SelectedUpdates.EmptyIfNull().Any(x => !x.HasUpdateJob);
		}

		private async Task CreateUpdateJob()
		{
			// The scheduling dialog collects when and how the jobs run and whether the device
			// reboots afterwards.
			var viewModel = IoC.Get<WindowsUpdateJobSchedulingViewModel>().Initialize();

			var result = await _windowManager.ShowDialogAsync(viewModel,
				settings: WindowSettings
					.WithSize(520, 275, 360, 275)
					.NoResize());

			// ShowDialogAsync yields a nullable bool. Both false and null, for a window closed
			// without confirming, cancel.
			if (result != true) { return; }

			// One job is built for each selected update. Only TimeScheduling uses the chosen date;
			// Instant and WithPolicy get a time ten minutes ahead, so Instant picked at 14:00
			// gives ExecuteInstant true with ScheduledExecution 14:10.
			List<WindowsUpdateJobDTO> jobsToSave = new List<WindowsUpdateJobDTO>();
			foreach (WindowsUpdateOverviewModel update in SelectedUpdates)
			{
				jobsToSave.Add(new WindowsUpdateJobDTO
				{
					State = WindowsUpdateJobState.Scheduled,
					UpdateID = update.UpdateID,
					DeviceI3D = update.DeviceI3D.GetValueOrDefault(),
					ExecuteInstant = (viewModel.SelectedOption == ScheduleOptions.Instant),
					ExecuteOnPolicy = (viewModel.SelectedOption == ScheduleOptions.WithPolicy),
					ScheduledExecution = viewModel.SelectedOption == ScheduleOptions.TimeScheduling
						? viewModel.ScheduledDateTime
						: DateTime.Now.AddMinutes(10),
					RebootAfterExecution = viewModel.RebootAfterExecution
				});
			}

			// IsLoading is driven through the helper for the duration of the save and the flagging
			// below.
			using (IsLoadingHelper.Set(x => IsLoading = x))
			{
				Result<List<WindowsUpdateJobDTO>> saveResult = await _winUpdateService.SaveOrUpdateWinUpdateJobs(jobsToSave);
				// A failed save is shown to the user and logged with the service's message and
				// exception.
				if (saveResult.IsError)
				{
					_messageManager.ShowError(DocuBoard.WPF.Resources.LocalizedStrings.UpdateDeviceOverviewViewModel_CreateUpdateJob_Beim_Speichern_der_neuen_Jobs_ist_ein_Fehler_aufgetreten, Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK, MessageBoxImage.Error);
					DocuBoard.Logging.DocuBoardLogging.DocuBoardUiLogger.Error(
						string.Format("[{0}] {1}", GetType(), saveResult.Message), saveResult.Exception);
				}

				// Saved jobs are matched back to the pending list by UpdateID and flagged. This
				// disables CanCreateUpdateJob for those rows without reloading the tab.
				foreach (WindowsUpdateJobDTO savedJob in saveResult.Data)
				{
					WindowsUpdateOverviewModel? updateOverviewModel = PendingUpdates.FirstOrDefault(x => savedJob.UpdateID == x.UpdateID);
					if (updateOverviewModel is not null)
					{
						updateOverviewModel.HasUpdateJob = true;
					}
				}
			}
		}

		private bool CanAddExceptionRuleFromUpdateId()
		{
			// Requires exactly one selected update with a non-blank UpdateID.
			// AddNewExceptionRuleFromUpdateId relies on this when it calls First.
			return SelectedUpdates.EmptyIfNull().ToList().Count == 1
			       && !string.IsNullOrWhiteSpace(SelectedUpdates.First().UpdateID);
		}

		private Task AddNewExceptionRuleFromUpdateId()
		{
			var exceptionRuleManagementViewModel = IoC.Get<ExceptionRuleManagementViewModel>();
			// The Initialize task is discarded, so the window opens while the rule view model may
			// still be initializing.
			_ = exceptionRuleManagementViewModel.Initialize(new ExceptionRuleManagementViewModelInitParams(
				ExceptionRuleKind.Update,
				updateId: SelectedUpdates.First().UpdateID,
				kbArticleId: null, title: SelectedUpdates.First().Title));
			return _windowManager.ShowRiverWindowAsync(exceptionRuleManagementViewModel);
		}

		private bool CanAddExceptionRuleFromKbNumber()
		{
			// Same rule as the update-id variant, but the single selected update needs a non-blank
			// KBArticle instead.
			return SelectedUpdates.EmptyIfNull().ToList().Count == 1 && !string.IsNullOrWhiteSpace(SelectedUpdates.First().KBArticle);
		}

		private Task AddNewExceptionRuleFromKbNumber()
		{
			var exceptionRuleManagementViewModel = IoC.Get<ExceptionRuleManagementViewModel>();
			// Same flow as the update-id variant, keyed by KB article and passing no update id.
			_ = exceptionRuleManagementViewModel.Initialize(new ExceptionRuleManagementViewModelInitParams(
				ExceptionRuleKind.KbArticle,
				updateId: null, kbArticleId: SelectedUpdates.First().KBArticle, title: SelectedUpdates.First().Title));
			return _windowManager.ShowRiverWindowAsync(exceptionRuleManagementViewModel);
		}

		private async Task Edit()
		{
			// Expects a selected check, because First throws on an empty selection.
			MonCheckWithResultsViewModel selectedCheck = SelectedChecks.First();
			// The check is fetched again by I3D and replaces the row's copy, so the editor works
			// on the server's current state rather than on data loaded with the tab.
			selectedCheck.Check = new MonCheck((await _monitoringCheckService
				.GetMonChecks(new MonCheckFilter
				{
					I3Ds = selectedCheck.Check.I3D.ObjectToList()
				})).Data.First());

			// Templates pass three extra gates in order: no customer login, the
			// template-management right, and confirmation of the warning. Any failing gate ends
			// the edit without changes.
			if (selectedCheck.Check.IsTemplate)
			{
				if (DocuBoard.Common.Extensions.TicketManager.LoginKind == WebLoginType.Customer)
				{
					_messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Edit_Eine_Vorlage_kannst_du_als_Kundenbenutzer_nicht_bearbeiten, Helper.Utilities.GetHint, MessageBoxButton.OK);
					return;
				}
				// AsyncContext.Run blocks until the asynchronous right check completes, so its
				// Result can be used as a plain condition.
				if (!AsyncContext.Run(() =>
					_authenticationHandler.HasRight((int)AuthenticationRightKind.MonitoringManageCheckTemplates, true, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Edit_Templates_bearbeiten, false))
					.IsSuccess)
				{
					return;
				}
				if (_messageManager.Show(
					    DocuBoard.WPF.Resources.LocalizedStrings.DieserCheckIstEineVorlage + Environment.NewLine
					    + DocuBoard.WPF.Resources.LocalizedStrings.ÄnderungenAnIhmHaben + Environment.NewLine
					    + Environment.NewLine
					    + DocuBoard.WPF.Resources.LocalizedStrings.CheckTrotzdemBearbeiten,
					    DocuBoard.WPF.Resources.LocalizedStrings.MonEvteToSelectMachineView_Hinweis,
					    MessageBoxButton.OKCancel,
					    MessageBoxImage.Exclamation)
				    != MessageBoxResult.OK)
				{
					return;
				}
			}

			// Every check, template or not, also needs the device-assignment right before the
			// editor opens.
			if (!AsyncContext.Run(() =>
					_authenticationHandler.HasRight((int)AuthenticationRightKind.MonitoringManageCheckDeviceAssignments, true, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Edit_Checks_bearbeiten, false))
				.IsSuccess)
			{
				return;
			}
			MonCheckEditHelper.ShowEditCheckView(selectedCheck.Check, _deviceI3D, _customerI3D);
			// Tells bindings that ChecksWithResults may have changed once the edit view call
			// returns.
			NotifyOfPropertyChange(() => ChecksWithResults);
		}

		private async Task EditJob()
		{
			// Like Edit, this uses only the first selected job.
			MonJobWithResultsModel selectedJob = SelectedJobs.First();
			// A job with no DeviceI3D goes through extra gates: customer logins are refused, the
			// job-management right is checked and the user must confirm the warning.
			if (selectedJob.Job.MonJob.DeviceI3D is null)
			{
				if (DocuBoard.Common.Extensions.TicketManager.LoginKind == WebLoginType.Customer)
				{
					_messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_verfügung_, Helper.Utilities.GetHint, MessageBoxButton.OK, MessageBoxImage.Error);
					return;
				}
				if (!AsyncContext.Run(() =>
					_authenticationHandler.HasRight((int)AuthenticationRightKind.MonitoringManageJobs, true, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Delete_Jobs_bearbeiten, false)).IsSuccess)
				{
					return;
				}
				if (_messageManager.Show(
					    DocuBoard.WPF.Resources.LocalizedStrings.Diesen_Job_hast_du_aus_einem_Paket_als_auch_hier_hinzugefügt + Environment.NewLine
					    + DocuBoard.WPF.Resources.LocalizedStrings.ÄnderungenAnIhmHaben + Environment.NewLine
					    + Environment.NewLine
					    + DocuBoard.WPF.Resources.LocalizedStrings.CheckTrotzdemBearbeiten,
					    DocuBoard.WPF.Resources.LocalizedStrings.MonEvteToSelectMachineView_Hinweis,
					    MessageBoxButton.OKCancel,
					    MessageBoxImage.Exclamation)
				    != MessageBoxResult.OK)
				{
					return;
				}
			}

			MonJobEditViewModel jobEditViewModel = IoC.Get<MonJobEditViewModel>();
			// The second tuple item tells the editor whether the job has no DeviceI3D; the
			// customer id is passed as a list.
			await jobEditViewModel.Initialize((true, selectedJob.Job.MonJob.DeviceI3D is null, _customerI3D.ObjectToList()));
			jobEditViewModel.EditJob(selectedJob.Job);
			await _windowManager.ShowRiverDialogAsync(jobEditViewModel);
		}

		private async Task DeleteJob()
		{
			// Jobs without DeviceI3D cannot be deleted from here. If any such job is in the
			// selection, the whole deletion is refused.
			if (SelectedJobs.Any(x => x.Job.MonJob.DeviceI3D is null))
			{
				_messageManager.ShowError(
					DocuBoard.WPF.Resources.LocalizedStrings.CheckpaketZuweisungCannotBeDeleted, Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error,
					MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			MessageBoxResult questionResult = _messageManager
				.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_DeleteJob_Wollen_Sie_den_Job_löschen_, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Delete_CheckLöschen, MessageBoxButton.YesNoCancel, MessageBoxImage.None);

			// The dialog offers Yes, No and Cancel, but only Yes proceeds.
			if (questionResult != MessageBoxResult.Yes)
			{
				return;
			}

			// All selected jobs are deleted in one service call, identified by their I3D.
			await _jobService.DeleteMonJobs(new MonJobFilter
			{
				I3Ds = SelectedJobs.Select(x => x.Job.MonJob.I3D).ToList(),
				LoadDeviceJobs = true
			});

			// Iterates a copy of the selection while removing the deleted rows from Jobs, instead
			// of reloading the tab.
			foreach (MonJobWithResultsModel job in SelectedJobs.ToList())
			{
				Jobs.Remove(job);
			}
		}

		private async Task DetailsJob()
		{
			MonJobWithResultsModel selectedJob = SelectedJobs.First();

			MonJobDeviceResultsViewModel jobDeviceResults = IoC.Get<MonJobDeviceResultsViewModel>();
			// Passes this device's id and name along with the job definition.
			await jobDeviceResults.Initialize(selectedJob.Job.MonJob,  _deviceI3D, _deviceName);
			var windowSettings = WindowSettings
				.WithSize(850, 680, 850, 680);

			// Opens a modal window of fixed size.
			await _windowManager.ShowDialogAsync(jobDeviceResults, settings: windowSettings);
		}

		private async Task Delete()
		{
			MessageBoxResult result = _messageManager
				.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Delete_MailLöschen, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Delete_CheckLöschen, MessageBoxButton.YesNoCancel, MessageBoxImage.None);

			if (result != MessageBoxResult.Yes)
			{
				return;
			}

			// Handles each selected check in turn. The first failure returns at once, so checks
			// handled before it stay deleted and removed from the grid, and later ones are
			// untouched.
			foreach (MonCheckWithResultsViewModel selectedCheck in SelectedChecks.ToList())
			{
				Result<List<int>> deleted;
				// For a template, only the link between the template and this device is deleted;
				// the template itself is left in place.
				if (selectedCheck.Check.IsTemplate)
				{
					// Customer logins end the whole loop at the first template they meet.
					if (DocuBoard.Common.Extensions.TicketManager.LoginKind == WebLoginType.Customer)
					{
						_messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Delete_Eine_Vorlage_kannst_du_nicht_löschen_, Helper.Utilities.GetHint, MessageBoxButton.OK);
						return;
					}
					if (!AsyncContext.Run(() =>
						_authenticationHandler.HasRight((int)AuthenticationRightKind.MonitoringManageCheckDeviceAssignments, true, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Edit_Checks_bearbeiten, false)).IsSuccess)
					{
						return;
					}
					deleted = await _monitoringCheckService.DeleteMonCheckToDeviceAssignments(new MonCheckToDeviceAssignmentFilter
					{
						DeviceI3Ds = _deviceI3D.ObjectToList(),
						MonCheckI3Ds = selectedCheck.Check.I3D.ObjectToList()
					});
					if (deleted.IsError)
					{
						_messageManager.ShowError(
							string.Format(
								DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Delete_BeimLöschenDerCheckverknüpfungIstFolgenderFehlerAufgetreten01,
								Environment.NewLine,
								deleted.Message), Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK,
							MessageBoxImage.Error);
						return;
					}

					// A successful call that deleted no assignment is also reported as an error
					// and ends the loop.
					if (deleted.Data.Count == 0)
					{
						_messageManager.ShowError(
							DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Delete_Die_Zuweisung_konnte_nicht_gelöscht_werden_da_kein_Checktoparameter__0__verfügbar_ist, Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK,
							MessageBoxImage.Error);
						return;
					}
				}
				else
				{
					if (!AsyncContext.Run(() =>
						_authenticationHandler.HasRight((int)AuthenticationRightKind.MonitoringManageCheckDeviceAssignments, true, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Edit_Checks_bearbeiten, false)).IsSuccess)
					{
						return;
					}

					// A non-template check is deleted outright by its I3D.
					deleted = await _monitoringCheckService.DeleteMonChecks(new MonCheckFilter
					{
						I3Ds = selectedCheck.Check.I3D.ObjectToList()
					});
					if (deleted.IsError)
					{
						_messageManager.ShowError(
							string.Format(
								DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Delete_BeimLöschenDesChecksIstFolgenderFehlerAufgetreten01,
								Environment.NewLine,
								deleted.Message), Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK,
							MessageBoxImage.Error);
						return;
					}
				}

				// Only rows whose deletion succeeded reach this removal.
				ChecksWithResults.Remove(selectedCheck);
			}
		}

		private void Details()
		{
			// Uses the first selected check and does nothing without one.
			MonCheckWithResultsViewModel? check = SelectedChecks.FirstOrDefault();
			if (check is null)
			{
				return;
			}

			// Blank output yields null instead of being passed to the deserializer. Non-blank
			// output and the check input are both read as Windows service check types.
			WindowsServiceCheckOutput? checkOutput =
				string.IsNullOrWhiteSpace(check?.LastResult?.CheckOutput)
					? null
					: JsonConvert.DeserializeObject<WindowsServiceCheckOutput>(check.LastResult.CheckOutput);

			// Builds a one-entry container in the shape the detail window expects, taking result,
			// output and time from the last result when there is one.
			CheckWithResult checkWithResult = new CheckWithResult(null)
			{
				CheckI3D = check.Check.I3D,
				CheckInput = JsonConvert.DeserializeObject<WindowsServiceCheckInput>(check.Check.CheckInput),
				CheckInputJson = check.Check.CheckInput,
				IsTemplate = check.Check.IsTemplate,
				CheckResult = check.LastResult?.CheckResult,
				CheckOutput = checkOutput,
				CheckType = check.Check.CheckType,
				ExecutedAt = check.LastResult?.ExecutedAt,
				CheckName = check.Check.Name
			};

			DeviceContentContainer container = new DeviceContentContainer
			{
				DeviceI3D = _deviceI3D,
				Name = _deviceName,
				CheckWithResults = checkWithResult.ObjectToList()
			};

			var viewModel = new DeviceCheckResultsDetailsViewModel(container, _customerI3D, null);

			var windowSettings = WindowSettings.WithSize(1200, 900, 1200, 900);
			// The window is requested through a freshly resolved window manager, and its task is
			// not awaited, so Details returns at once.
			IoC.Get<IWindowManager>().ShowWindowAsync(viewModel, settings: windowSettings);
		}

		public Task HandleAsync(OnMonCheckCreated message, CancellationToken token)
		{
			// Ignores messages for other devices, and all messages that arrive before the Checks
			// tab has built ChecksWithResults.
			if (message.Assignment.DeviceI3D != _deviceI3D || ChecksWithResults is null)
			{
				return Task.CompletedTask;
			}
			// The new row starts with an empty result list. The polling loop can fill it through
			// SetResults once results for it exist.
			ChecksWithResults.Add(new MonCheckWithResultsViewModel().Initialize(new MonCheck(message.Check), new List<MonCheckDeviceResultDTO>()));

			return Task.CompletedTask;
		}

		private void Reload()
		{
			// Re-runs Initialize with the stored device data, which reloads only the selected tab.
			// The call is not awaited.
			Initialize(_deviceI3D, _customerI3D, _deviceName, _deviceClass, CancellationToken.None).Forget();
			// Raised right after the reload starts, not after it finishes.
			OnDeactivate?.Invoke(this, EventArgs.Empty);
		}

		private async Task LoadTabs(CancellationToken token)
		{
			try
			{
				// IsLoading stays true until the selected tab's loader finishes.
				IsLoading = true;

				// A null SelectedTab throws here and lands in the general catch, which only resets
				// IsLoading. This happens when Initialize runs before any tab is selected.
				switch (SelectedTab.Name)
				{
					case nameof(ActivityFeed):
						await InitActivityFeed(_deviceI3D, token);
						break;

					case "DeviceDashboard":
						await InitWindowsDeviceDashboard(token);
						break;

					case "InstalledSoftware":
						await LoadInstalledSoftware(_deviceI3D);
						break;

					case nameof(Checks):
						// Checks and results load concurrently. The rows are built only after both
						// finish, because GenerateMonCheckWithResultsViewModels reads both _checks
						// and _results.
						await Task.WhenAll(LoadChecks(token),
							LoadCheckResults(token));
						GenerateMonCheckWithResultsViewModels();
						break;

					case nameof(Jobs):
						await LoadJobs(token);
						break;

					case nameof(Services):
						await LoadServicesForDevice(_deviceI3D, token);
						break;

					case "WindowsUpdates":
						await LoadWindowsUpdateHistoryForDevice(_deviceI3D, token);
						break;

					case "OutstandingUpdates":
						await LoadOutstandingWindowsUpdatesForDevice(_deviceI3D, token);
						break;

					case "AntivirusDashboard":
						await LoadAntivirusDashboard(_deviceI3D);
						break;

					case nameof(FailedWindowsUpdateHistory):
						await LoadFailedWindowsUpdateHistoryForDevice(_deviceI3D, token);
						break;

					case "RelevantAssignments":
						await InitRelevantDeviceAssignmentsView(token);
						break;
				}

				// A cancellation skips this reset and the general catch, so a cancelled load
				// leaves IsLoading as it was set above.
				IsLoading = false;
			}
			catch (OperationCanceledException)
			{
			}
			catch
			{
				// Any other failure is swallowed after clearing IsLoading, so the tab keeps
				// whatever data it held before.
				IsLoading = false;
			}
		}

		private async Task InitRelevantDeviceAssignmentsView(CancellationToken token)
		{
			// Checked before the view model is replaced, so a cancelled load keeps the current
			// one.
			token.ThrowIfCancellationRequested();

			// A fresh child view model is resolved on each visit to the tab.
			MatchingDeviceAssignmentsViewModel = IoC.Get<MatchingDeviceAssignmentsViewModel>();
			await MatchingDeviceAssignmentsViewModel.Initialize(_deviceI3D);
		}

		public async Task Initialize(int deviceI3D, int customerI3D, string deviceName, string deviceClass, CancellationToken token)
		{
			// The fields are set before LoadTabs because every loader and command reads the
			// device, customer and class from them.
			_deviceI3D = deviceI3D;
			_customerI3D = customerI3D;
			_deviceName = deviceName;
			_deviceClass = deviceClass;
			// Only the exact, case-sensitive class names WindowsServer and WindowsClient mark a
			// Windows device; WINDOWSSERVER would not.
			IsWindowsDevice = deviceClass == "WindowsServer" || deviceClass == "WindowsClient";
			await LoadTabs(token);
		}

		public async Task LoadInstalledSoftware(int deviceI3D)
		{
			// The result is ordered by DisplayName. A failed call keeps whatever list was shown
			// before.
			Result<List<AssetManagementApplicationDTO>> softwaresResult = await _serverService
				.GetAssetManagementApplicationByFilter(new AssetManagementApplicationFilter
				{
					DeviceI3Ds = deviceI3D.ObjectToList()
				});

			if (!softwaresResult.IsSuccess)
			{
				return;
			}

			Software = new ObservableCollection<AssetManagementApplicationDTO>(softwaresResult.Data.OrderBy(x => x.DisplayName));
		}

		public async Task LoadServicesForDevice(int deviceI3D, CancellationToken token)
		{
			Result<List<AssetManagementServiceDTO>> servicesResult = await _serverService
				.GetAllAssetManagementServicesByFilter(new AssetManagementServiceFilter
				{
					DeviceI3Ds = deviceI3D.ObjectToList()
				});
			// Checked after the call returns, so a cancelled load never replaces the shown list.
			token.ThrowIfCancellationRequested();

			if (!servicesResult.IsSuccess)
			{
				return;
			}

			Services =
				new ObservableCollection<AssetManagementServiceDTO>(servicesResult.Data.OrderBy(x => x.DisplayName));
		}

		public async Task LoadWindowsUpdateHistoryForDevice(int deviceI3D, CancellationToken token)
		{
			// IsSuccess = true asks for the successful history entries; the failed-history loader
			// uses the same filter with false. Errors are logged, not shown, and leave the
			// previous collection.
			Result<List<WindowsUpdateHistoryDTO>> updateHistoriesResult = await _winUpdateService.GetWindowsUpdateHistoriesByFilter(new WindowsUpdateHistoryFilter() { DeviceI3Ds = deviceI3D.ObjectToList(), IsSuccess = true });
			if (updateHistoriesResult.IsError)
			{
				DocuBoard.Logging.DocuBoardLogging.DocuBoardUiLogger.Error(
					string.Format("[{0}] {1}", this.GetType(), updateHistoriesResult.Message), updateHistoriesResult.Exception);
				return;
			}

			// The empty collection is assigned first and filled afterwards, so the view is bound
			// to it and is notified of each addition.
			WindowsUpdateHistory = new ObservableCollection<WindowsUpdateHistoryModel>();
			foreach (var dto in updateHistoriesResult.Data)
			{
				WindowsUpdateHistory.Add(new WindowsUpdateHistoryModel(dto));
			}
		}

		public async Task LoadFailedWindowsUpdateHistoryForDevice(int deviceI3D, CancellationToken token)
		{
			Result<List<WindowsUpdateHistoryDTO>> updateHistoriesResult = await _winUpdateService.GetWindowsUpdateHistoriesByFilter(new WindowsUpdateHistoryFilter() { DeviceI3Ds = deviceI3D.ObjectToList(), IsSuccess = false });
			if (updateHistoriesResult.IsError)
			{
				DocuBoard.Logging.DocuBoardLogging.DocuBoardUiLogger.Error(
					string.Format("[{0}] {1}", this.GetType(), updateHistoriesResult.Message), updateHistoriesResult.Exception);
				return;
			}

			// Same pattern as the successful history, feeding the failed-updates tab.
			this.FailedWindowsUpdateHistory = new ObservableCollection<WindowsUpdateHistoryModel>();
			foreach (var dto in updateHistoriesResult.Data)
			{
				this.FailedWindowsUpdateHistory.Add(new WindowsUpdateHistoryModel(dto));
			}
		}

		public async Task LoadOutstandingWindowsUpdatesForDevice(int deviceI3D, CancellationToken token)
		{
			// By default, only not-installed updates are requested, whether automatic or manual.
			var filter = new FilteredWindowsUpdateRequest()
			{
				DeviceI3Ds = deviceI3D.ObjectToList(),
				InstallStates = new List<WindowsUpdateInstallState>()
				{
						WindowsUpdateInstallState.NotInstalled,
				},
				Automatic = true,
				Manual = true,
			};
			// ShowAllPendingUpdates widens the request to ignored updates and to updates without a
			// policy or with an inactive one.
			if (ShowAllPendingUpdates)
			{
				filter.Ignore = true;
				filter.UpdatesWithoutPolicy = true;
				filter.UpdatesWithInactivePolicy = true;
			}
			// Runs with CancellationToken.None, so the token passed in cannot cancel this request.
			Result<List<WindowsUpdateDeviceDTO>> filteredUpdates = await _winUpdateService.GetFilteredUpdateDeviceData(filter, CancellationToken.None);
			if (filteredUpdates.IsError)
			{
				DocuBoard.Logging.DocuBoardLogging.DocuBoardUiLogger.Error(
					string.Format("[{0}] {1}", this.GetType(), filteredUpdates.Message), filteredUpdates.Exception);
				return;
			}

			// The update jobs are loaded with an empty filter and handed to every overview model.
			// Null Data becomes an empty list.
			var pendingJobsResponse = await _winUpdateService.GetWindowsUpdateJobsByFilter(new WindowsUpdateJobFilter());
			var jobsToCheck = pendingJobsResponse.Data.EmptyIfNull().ToList();

			PendingUpdates = new ObservableCollection<WindowsUpdateOverviewModel>();
			foreach (var winUpd in filteredUpdates.Data)
			{
				PendingUpdates.Add(new WindowsUpdateOverviewModel(winUpd, jobsToCheck));
			}
		}

		private Task LoadAntivirusDashboard(int deviceI3D)
		{
			// Created on the first visit and reused afterwards, but initialized again for the
			// device on every visit.
			DeviceAntivirusDashboardViewModel ??= IoC.Get<DeviceAntivirusDashboardViewModel>();
			return DeviceAntivirusDashboardViewModel.Initialize(deviceI3D);
		}

		/// <summary>
		/// initializes a new <see cref="ActivityFeedViewModel"/> to display in the activity feed
		/// </summary>
		/// <param name="deviceI3D">the i3d of the selected device</param>
		/// <param name="token">the cancellation token of the process</param>
		public async Task InitActivityFeed(int deviceI3D, CancellationToken token)
		{
			// Unlike the antivirus view, a new feed view model is resolved on every visit.
			ActivityFeedViewModel = IoC.Get<ActivityFeedViewModel>();
			await ActivityFeedViewModel.Initialize(deviceI3D, Bradefen.Interfaces.BradefenObjectKindNumeric.ServerDevice,
				token, Bradefen.Interfaces.BradefenObjectKindNumeric.RMMMonDevice, false);
		}

		public async Task InitWindowsDeviceDashboard(CancellationToken token)
		{
			// Loads the device's tree information, then its rack image. It stops at the first
			// failure and clears IsLoading itself, because LoadTabs only clears it after a loader
			// returns.
			Result<List<AssetManagementDeviceTreeInformationDTO>> deviceResult = await _serverService
				.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter
				{
					I3Ds = _deviceI3D.ObjectToList()
				});
			token.ThrowIfCancellationRequested();

			if (!deviceResult.IsSuccess)
			{
				IsLoading = false;
				return;
			}

			// Both null Data and an empty list end here.
			AssetManagementDeviceTreeInformationDTO? device = deviceResult.Data?.FirstOrDefault();

			if (device is null)
			{
				IsLoading = false;
				return;
			}

			Result<List<ServerRackDeviceImageDTO>> deviceImage = await _serverRackService.GetServerRackDeviceImages(new ServerRackDeviceImageFilter
			{
				DeviceI3ds = device.I3D.ObjectToList()
			});
			token.ThrowIfCancellationRequested();

			if (!deviceImage.IsSuccess)
			{
				IsLoading = false;
				return;
			}

			// A device without a rack image yields null, and the third argument tells the child
			// whether an image exists.
			ServerRackDeviceImageDTO rackDeviceImageDTO = deviceImage.Data.FirstOrDefault();
			WindowsDeviceDashboardViewModel = IoC.Get<WindowsDeviceDashboardViewModel>();
			// Not awaited, so LoadTabs clears IsLoading while the child may still be initializing.
			WindowsDeviceDashboardViewModel.Initialize(device, rackDeviceImageDTO, rackDeviceImageDTO != null).Forget();
		}

		private async Task LoadChecks(CancellationToken token)
		{
			// Loads every check assigned to the device.
			Result<List<MonCheckDTO>> getChecksResult = await _monitoringCheckService.GetMonChecks(new MonCheckFilter
			{
				DeviceI3Ds = _deviceI3D.ObjectToList()
			});
			token.ThrowIfCancellationRequested();

			// On error the message is shown and _checks keeps its previous value, which the Checks
			// tab then still builds rows from.
			if (getChecksResult.IsError)
			{
				_messageManager.ShowError(
					string.Format(
						DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_LoadChecks_BeimLadenDerChecksIstFolgenderFehlerAufgetreten01, Environment.NewLine, getChecksResult.Message), Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			_checks = new List<MonCheck>(getChecksResult.Data.Select(dto => new MonCheck(dto)));
		}

		private async Task LoadJobs(CancellationToken token)
		{
			// IsLoading is driven through its own helper scope, because this method also runs
			// outside LoadTabs, from the ShowDeactivatedJobs setter.
			using (IsLoadingHelper.Set(isLoading => IsLoading = isLoading))
			{
				token.ThrowIfCancellationRequested();

				// By default, only activated jobs are loaded. With ShowDeactivatedJobs set,
				// LoadDeviceJobs is also set and the activation filter is dropped.
				MonJobFilter filter = new()
				{
					DeviceI3Ds = _deviceI3D.ObjectToList(),
					OnlyActivatedJobs = true,
				};
				if (_showDeactivatedJobs)
				{
					filter.LoadDeviceJobs = true;
					filter.OnlyActivatedJobs = false;
				}

				List<MonJobDTO> jobs = await _jobService.GetMonJobs(filter);
				token.ThrowIfCancellationRequested();

				// All job results for the device are loaded once and split per job by JobI3D
				// below.
				List<MonJobDeviceResultDTO> jobResults = await _jobService.GetMonJobDeviceResults(new MonJobDeviceResultFilter
				{
					DeviceI3Ds = _deviceI3D.ObjectToList(),
				});
				token.ThrowIfCancellationRequested();

				// The global job right is checked synchronously, without a prompt, and its outcome
				// is passed to every job's Initialize.
				var hasGlobalCustomerRight = _authenticationHandler.HasRight((int)AuthenticationRightKind.MonitoringManageJobsGlobal, false).GetAwaiter().GetResult().IsSuccess;
				token.ThrowIfCancellationRequested();
				// Jobs are sorted by Name, and each gets the results whose JobI3D matches its I3D;
				// a job with none gets an empty list.
				Jobs = jobs.OrderBy(x => x.Name).Select(x =>
					new MonJobWithResultsModel(new MonJobModel(new MonJob(x), _monConditionalAssignmentService),
							jobResults.Where(y => y.JobI3D == x.I3D).ToList()))
						.ToObservableCollection();
				// The job models initialize concurrently, and the method finishes when all have.
				await Task.WhenAll(Jobs.Select(x => x.Job.Initialize(hasGlobalCustomerRight, _customerI3D.ObjectToList())));
			}
		}

		private async Task LoadCheckResults(CancellationToken token)
		{
			// Bundles are loaded with an empty filter and stored without checking the result,
			// taking whatever Data it holds.
			Result<List<MonCheckBundleDTO>> bundleResult = await _monitoringCheckBundleService.GetMonCheckBundles(new MonCheckBundleFilter());
			Bundles = bundleResult.Data;
			// OnlyLatest asks for the latest results for this device. The row factory and
			// SetResults split them per check.
			Result<List<MonCheckDeviceResultDTO>> getResultsResult = await _monitoringCheckService.GetMonCheckDeviceResults(new MonCheckDeviceResultFilter
			{
				DeviceI3Ds = _deviceI3D.ObjectToList(),
				OnlyLatest = true
			});
			token.ThrowIfCancellationRequested();

			// An error keeps the previous _results, so the rows keep showing their last known
			// state.
			if (getResultsResult.IsError)
			{
				return;
			}

			_results = new List<MonCheckDeviceResultDTO>(getResultsResult.Data);
		}

		private void GenerateMonCheckWithResultsViewModels()
		{
			// The whole collection is replaced. Each check gets a new row view model from IoC, fed
			// with the results whose CheckI3D matches.
			ChecksWithResults = new BindableCollection<MonCheckWithResultsViewModel>(_checks.Select(check =>
				IoC.Get<MonCheckWithResultsViewModel>().Initialize(check, _results.Where(result => result.CheckI3D == check.I3D))));
		}

		private bool CanRemoveFromAssignment()
		{
			MonCheckWithResultsViewModel? check = SelectedChecks.FirstOrDefault();
			if (check is not null)
			{
				return check.LastResult?.BundleI3D is not null && check.CheckToBundleAssignmentStatus == CheckToBundleAssignmentStatus.None;
			}
			return false;
		}

		/// <summary>
		/// Finds the conditional assignments of one bundle or job that currently match this device
		/// and adds an inverted device condition to each, so they stop matching it. Only the
		/// changed DTOs are returned; nothing is saved here.
		/// </summary>
		private async Task<List<MonConditionalAssignmentDTO>> GetConditionalAssignmentsToSave(int parentObjectI3D, MonConditionalAssignmentParentType parentObjectType)
		{
			var allAssignments = await _monConditionalAssignmentService.GetMonConditionalAssignments(new MonConditionalAssignmentFilter
			{
				ParentObjectType = parentObjectType,
				ParentObjectI3Ds = parentObjectI3D.ObjectToList(),
			});

			List<MonConditionalAssignmentDTO> modifiedAssignments = new List<MonConditionalAssignmentDTO>();
			foreach (MonConditionalAssignmentDTO? assignment in allAssignments)
			{
				// The assigned devices are resolved per assignment, one service call each.
				var assignedDevices = await _monConditionalAssignmentService.GetAssignedDevicesByConditionalAssignment(assignment);
				// The double negation means that at least one assigned device is this device.
				if (!assignedDevices.All(device => device.I3D != _deviceI3D))
				{
					// Only the first group is inspected, and it must exist. If that group is an
					// And group, the condition is simply appended to it.
					if (assignment.Groups[0].LogicalOperationType == LogicalOperationType.And)
					{
						assignment.Groups[0].Conditions.Add(CreateDeviceCondition());
					}
					else
					{
						// Otherwise all existing groups are nested under a new And group that
						// carries the condition. For example, Or(A, B) for device 42 becomes
						// And(Or(A, B), not DeviceId equals 42).
						assignment.Groups = new List<MonConditionalAssignmentFilterGroupDTO>()
						{
							new()
							{
								LogicalOperationType = LogicalOperationType.And,
								Groups = assignment.Groups,
								Conditions =  CreateDeviceCondition().ObjectToList(),
							}
						};
					}
					// The DTOs fetched above are changed in place and collected for the caller to
					// save.
					modifiedAssignments.Add(assignment);
				}
			}
			return modifiedAssignments;
		}

		/// <summary>
		/// Detaches the device from the selected check's bundle while keeping its checks on the
		/// device. The bundle's conditional assignments are made to exclude the device, and the
		/// bundle-to-device assignment is deleted. Then the bundle's checks are saved with I3D
		/// reset and IsTemplate cleared, and assigned directly to the device.
		/// </summary>
		private async Task CopyChecks()
		{
			if (DocuBoard.Common.Extensions.TicketManager.LoginKind == WebLoginType.Customer)
			{
				_messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Du_hast_zurzeit_nicht_die_Berechtigung__um_diese_Handlung_auszuführen_, Helper.Utilities.GetHint, MessageBoxButton.OK);
				return;
			}

			if (!AsyncContext.Run(() =>
				_authenticationHandler.HasRight((int)AuthenticationRightKind.MonitoringManageCheckDeviceAssignments, true, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_ConvertBundleToAssignment_Checkpakete_bearbeiten, false)).IsSuccess)
			{
				return;
			}
			MonCheckWithResultsViewModel? checkToRemove = SelectedChecks.FirstOrDefault();

			// Refused when nothing is selected, when the last result names no bundle, or when this
			// row was already detached in this session.
			if (checkToRemove is null || checkToRemove.LastResult.BundleI3D is null || checkToRemove.CheckToBundleAssignmentStatus == CheckToBundleAssignmentStatus.WasJustRemovedFromBundleAndChecksCloned)
			{
				_messageManager.ShowError(
					DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Dieses_Gerät_wurde_bereits_aus_dem_Checkpaket_entfernt_, Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			MessageBoxResult result = _messageManager
				.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Möchten_Sie_dieses_Gerät_aus_dem_Checkpaket_entfernen_ + Environment.NewLine + DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Die_Checkvorlagen, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Gerät_aus_Checkpaket_entfernen, MessageBoxButton.YesNo, MessageBoxImage.None);

			if (result != MessageBoxResult.Yes)
			{
				return;
			}

			// Uses the bundle named by the selected check's last result.
			var bundleToCheckAssignmentsToSave = await GetConditionalAssignmentsToSave(checkToRemove.LastResult.BundleI3D.Value, MonConditionalAssignmentParentType.Check_Bundle);
			if (bundleToCheckAssignmentsToSave.Any())
			{
				// The row is flagged before saving, which also disables CopyChecksCommand for it
				// through CanRemoveFromBundle.
				checkToRemove.CheckToBundleAssignmentStatus = CheckToBundleAssignmentStatus.WasJustRemovedFromBundleAndChecksCloned;
				await _monConditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(bundleToCheckAssignmentsToSave);
			}

			// The bundle-to-device assignment is deleted whether or not any conditional assignment
			// matched.
			await _monitoringCheckBundleService.DeleteMonCheckBundleToDeviceAssignments(new MonCheckBundleToDeviceAssignmentFilter
			{
				DeviceI3Ds = _deviceI3D.ObjectToList(),
				BundleI3Ds = checkToRemove?.LastResult.BundleI3D.Value.ObjectToList()
			});

			var getCheckIdsResult = await _monitoringCheckBundleService.GetMonCheckBundleToCheckAssignments(new MonCheckBundleToCheckAssignmentFilter()
			{
				BundleI3Ds = checkToRemove?.LastResult.BundleI3D.Value.ObjectToList()
			});
			if (getCheckIdsResult.IsError)
			{
				_messageManager.ShowError(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Beim_Laden_der_CheckIds_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + getCheckIdsResult.Message, Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			// A bundle without checks ends here silently, after the device has already been
			// detached.
			if (!getCheckIdsResult.Data.EmptyIfNull().Any())
			{
				return;
			}

			var getChecksResult = await _monitoringCheckService.GetMonChecks(new MonCheckFilter()
			{
				I3Ds = getCheckIdsResult.Data.Select(x => x.CheckI3D).ToList()
			});
			if (getChecksResult.IsError)
			{
				_messageManager.ShowError(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Beim_Laden_der_Checks_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + getChecksResult.Message, Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			if (!getChecksResult.Data.EmptyIfNull().Any())
			{
				return;
			}

			(getChecksResult.Data ?? new List<MonCheckDTO>())
				.ForEach(x => x.I3D = 0);
			(getChecksResult.Data ?? new List<MonCheckDTO>())
				.ForEach(x => x.IsTemplate = false);

			// The loaded checks had I3D set to 0 and IsTemplate cleared just above. The checks
			// returned by the save supply the ids for the new device assignments.
			var saveChecksResult = await _monitoringCheckService.SaveOrUpdateMonChecks(getChecksResult.Data);
			if (saveChecksResult.IsError)
			{
				_messageManager.ShowError(
					DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Beim_Speichern_der_Checks_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + saveChecksResult.Message,
					Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// Lowercases the device class, so WindowsServer in any casing maps to Server, and
			// every other class, including WindowsClient, maps to Client.
			var checkAssignmentsToSave = saveChecksResult.Data.Select(x => new MonCheckToDeviceAssignmentDTO
			{
				DeviceI3D = _deviceI3D,
				MonCheckI3D = x.I3D,
				TargetDeviceType = _deviceClass.ToLower() == "windowsserver" ? MonCheckDeviceType.Server : MonCheckDeviceType.Client,
			}).ToList();

			var saveCheckToAssignmentsResult =
				await _monitoringCheckService.SaveOrUpdateMonCheckToDeviceAssignments(checkAssignmentsToSave);
			if (saveCheckToAssignmentsResult.IsError)
			{
				_messageManager.ShowError(
					DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Beim_Speichern_der_Check_Zuweisungen_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + saveCheckToAssignmentsResult.Message,
					Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// Reached only when every step above succeeded.
			_messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Das_Gerät_wurde_erfolgreich_aus_dem_Checkpaket_entfernt_, Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.OperationSuccessful, MessageBoxButton.OK);
		}

		/// <summary>
		/// Enabled only when the first selected job has no DeviceI3D. CopyJobs then turns that job
		/// into one bound to this device.
		/// </summary>
		private bool CanCopyJobs()
		{
			if (SelectedJobs.Any())
			{
				return SelectedJobs.First().Job.MonJob.DeviceI3D is null;
			}
			return false;
		}

		private async Task DeleteOkCheckResults()
		{
			MessageBoxResult questionResult = _messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_DeleteOkCheckResults_Sind_Sie_sicher__dass_die_auf_OK_gesetzten_Checkergebnisse_dieses_Checks_gelöscht_werden_sollen_, DocuBoard.WPF.Resources.LocalizedStrings.CheckergebnisseBereinigen, MessageBoxButton.YesNo, MessageBoxImage.None);

			if (questionResult != MessageBoxResult.Yes)
			{
				return;
			}

			// Only the first selected check is used.
			var selectedCheck = _selectedChecks.FirstOrDefault();

			// Resolves the check service from IoC and passes this check and device, with
			// DateTime.Now as NewerThan.
			var deleteResult = await IoC.Get<IMonitoringCheckService>().DeleteMonCheckDeviceResults(new MonCheckDeviceResultFilter
			{
				CheckI3Ds = selectedCheck.Check.I3D.ObjectToList(),
				DeviceI3Ds = _deviceI3D.ObjectToList(),
				NewerThan = DateTime.Now
			});

			if (deleteResult.IsError)
			{
				_messageManager.ShowError(DocuBoard.WPF.Resources.LocalizedStrings.CustomerResultsOverviewViewModel_DeleteCheckResults_Beim_Löschen_der_Checkergebnisse_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + deleteResult.Message, Zenvirix.MVVM.Util.Util.Resources.LocalizedStrings.MainWindow_Error, MessageBoxButton.OK, MessageBoxImage.Error); return;
			}
		}

		private async Task CopyJobs()
		{
			MonJobWithResultsModel selectedJob = SelectedJobs.FirstOrDefault();

			MessageBoxResult result = _messageManager
				.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonJobEditViewModel_Initialize_Wollen_Sie_diesen_Job_wirklich_kopieren_, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Gerät_aus_Checkpaket_entfernen, MessageBoxButton.YesNo, MessageBoxImage.None);

			if (result != MessageBoxResult.Yes)
			{
				return;
			}

			// First excludes this device from the job's conditional assignments, as CopyChecks
			// does for bundles.
			var monJobToAssignmentsToSave = await GetConditionalAssignmentsToSave(selectedJob.Job.MonJob.I3D, MonConditionalAssignmentParentType.Job_Definition);
			if (monJobToAssignmentsToSave.Any())
			{
				await _monConditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(monJobToAssignmentsToSave);
			}

			// The row's MonJob is changed in place. Clearing its I3D and its timing setting's I3D
			// and setting DeviceI3D makes the saved job a device-bound one.
			MonJob monJob = selectedJob.Job.MonJob;
			monJob.I3D = 0;
			monJob.TimingSetting.I3D = 0;
			monJob.DeviceI3D = _deviceI3D;

			await _jobService.SaveOrUpdateMonJobs(new SaveMonJobRequest
			{
				Job = monJob.ToDto()
			}.ObjectToList());

			_messageManager.Show(DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_CopyChecks_Der_Job_wurde_kopiert__bitte_passen_Sie_diesen_noch_gegebenenfalls_an_, DocuBoard.WPF.Resources.LocalizedStrings.Erfolg, MessageBoxButton.OK, MessageBoxImage.None);

			// Reloads the selected tab so the saved job shows up.
			await LoadTabs(CancellationToken.None);
		}

		private async Task SaveOkResult()
		{
			if (!SelectedChecks.Any())
			{
				return;
			}

			var viewModel = IoC.Get<SetCheckOkResultViewModel>();
			// Each selected check becomes a tuple of check id, device id and the bundle id of its
			// last result, or null when it has none.
			viewModel.Initialize(SelectedChecks
				.Select(x => (x.Check.I3D, _deviceI3D, x.LastResult?.BundleI3D)).ToList());

			var result = await _windowManager.ShowDialogAsync(viewModel,
				settings: WindowSettings
					.WithSize(550, 400, 400, 300));

			if (result != true)
			{
				return;
			}

			// Only a confirmed dialog reloads the dashboard.
			Reload();
		}

		private bool CanRemoveFromBundle()
		{
			// Backs CopyChecksCommand, the detach-from-bundle action.
			MonCheckWithResultsViewModel? checkToRemove = SelectedChecks.FirstOrDefault();

			if (checkToRemove is not null)
			{
				// Enabled for a selected check whose last result names a bundle and that has not
				// yet been detached in this session.
				return checkToRemove.LastResult?.BundleI3D is not null
				       && checkToRemove.CheckToBundleAssignmentStatus != CheckToBundleAssignmentStatus.WasJustRemovedFromBundleAndChecksCloned;
			}
			return false;
		}

		private async Task UpdateTask()
		{
			// The token is captured once. A loop started before a reactivation keeps watching its
			// own cancelled source and ends, while OnActivateAsync starts a new loop on the new
			// source.
			var token = _updateCancellation.Token;
			while (!token.IsCancellationRequested)
			{
				try
				{
					// The loop waits first, so the first refresh comes 60 seconds after it starts.
					// A cancellation during the wait throws, the catch swallows it, and the while
					// condition then ends the loop.
					await Task.Delay(TimeSpan.FromSeconds(60), token);
					// Until Initialize sets a positive device id, each cycle only waits.
					if (_deviceI3D <= 0)
					{
						continue;
					}

					await LoadCheckResults(token);
					// Existing rows are updated in place rather than rebuilt. A null
					// ChecksWithResults throws, and the catch skips that cycle.
					ChecksWithResults.ForEach(SetResults);
				}
				catch
				{
				}
			}
		}

		protected override Task OnActivateAsync(CancellationToken cancellationToken)
		{
			// Restarts polling only after a deactivation has cancelled it. The first activation
			// after construction finds the constructor's loop still running.
			if (_updateCancellation.IsCancellationRequested)
			{
				_updateCancellation = new CancellationTokenSource();
				UpdateTask().Forget();
			}
			return base.OnActivateAsync(cancellationToken);
		}

		protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
		{
			// Stops polling while the screen is inactive. The next activation creates a new source
			// and loop.
			_updateCancellation.Cancel();
			return base.OnDeactivateAsync(close, cancellationToken);
		}

		private MonConditionalAssignmentFilterConditionDTO CreateDeviceCondition()
		{
			// IsInverted turns the condition into device-is-not-this-one; for device 42,
			// FilterValue is the string 42.
			return new MonConditionalAssignmentFilterConditionDTO()
			{
				FilterTarget = CheckBundleFilterTarget.DeviceId,
				FilterType = CheckBundleFilterType.DeviceEquals,
				FilterValue = _deviceI3D.ToString() ?? string.Empty,
				IsInverted = true
			};
		}

		private Task<Result> IsAllowed()
		{
			return _authenticationHandler.HasRight((int)AuthenticationRightKind.MonitoringManageCheckDeviceAssignments, true, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceDashboardViewModel_Edit_Checks_bearbeiten, false);
		}

		private MonCheckToDeviceAssignmentDTO MapToDTO(MonCheckDTO x)
		{
			return new MonCheckToDeviceAssignmentDTO
			{
				DeviceI3D = _deviceI3D,
				MonCheckI3D = x.I3D,
				TargetDeviceType = _deviceClass.ToLower() == "windowsserver"
					? MonCheckDeviceType.Server
					: MonCheckDeviceType.Client,
			};
		}

		private void SetResults(MonCheckWithResultsViewModel check)
		{
			// Hands the row only the results whose CheckI3D matches its check.
			check.Update(_results.Where(result => result.CheckI3D == check.Check.I3D));
		}
	}
}
