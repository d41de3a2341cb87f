/*
 * Drives a calendar-style review of one employee's work items, shown as a list of weeks that
 * covers either one calendar month or the last 4 or 12 weeks. Load fetches the logged-in user,
 * picks the employee, loads that employee's time settings and then builds the current month. Each
 * navigation method replaces Weeks, sets Caption and FirstDateSelectedPeriod, asks the view to
 * scroll to today and then reloads every day concurrently. FirstDateSelectedPeriod is the shared
 * state that decides whether the current-month and next-month commands are enabled.
 */
using System;

using System.Collections.Generic;

using System.Collections.ObjectModel;

using System.Linq;

using System.Threading.Tasks;

using Bradefen.Controls.Helper;

using Bradefen.Controls.Loading;

using Bradefen.Controls.MyDay.Controls.Summary;

using Bradefen.Controls.MyDay.Interfaces;

using Bradefen.Core.Extensions;

using Bradefen.Data.WebServices.Administration.Employees;

using TaldaLia.Bradefen.WebServices.Entities;

using DevExpress.Mvvm;



namespace Bradefen.Controls.MyDay

{

	public class MyDayMonthReviewViewModel : ViewModelBase, IViewModelWithLoading

	{

		private readonly IMyDayConnector _connector;

		private readonly IMyDayDialogManager _dialogManager;

		private ObservableCollection<WeekViewModel> _weeks;

		private string _caption;

		private DateTime _firstDateSelectedPeriod;

		private MyDayTimeSettingsViewModel _myDayTimeSettingsViewModel;

		private ObservableCollection<KeyValuePair<MyDayWorkItemSummaryCalculationType, string>> _calculationTypes;

		private KeyValuePair<MyDayWorkItemSummaryCalculationType, string> _selectedCalculationType;

		private EmployeePreviewDTO _selectedEmployee;

		private bool _canChooseEmployees;

		private bool _isSelectedEmployeeCurrentUser;

		private EmployeePreviewDTO _currentUser;

		private bool _displaySchedulerAsHorizontal;

		private bool _displayTimeSummaryAsPercent;



		public ObservableCollection<WeekViewModel> Weeks

		{

			get => _weeks;

			set => SetProperty(ref _weeks, value, () => Weeks);

		}



		public string Caption

		{

			get => _caption;

			set => SetProperty(ref _caption, value, () => Caption);

		}



		public DateTime FirstDateSelectedPeriod

		{

			get => _firstDateSelectedPeriod;

			set => SetProperty(ref _firstDateSelectedPeriod, value, () => FirstDateSelectedPeriod);

		}



		public MyDayTimeSettingsViewModel MyDayTimeSettingsViewModel

		{

			get => _myDayTimeSettingsViewModel;

			set => SetProperty(ref _myDayTimeSettingsViewModel, value, () => MyDayTimeSettingsViewModel);

		}



		public EmployeePreviewDTO SelectedEmployee

		{

			get => _selectedEmployee;

			set

			{

				SetProperty(ref _selectedEmployee, value, () => SelectedEmployee);

				UpdateIsSelectedEmployeeCurrentUser();

			}

		}



		public bool CanChooseEmployees

		{

			get => _canChooseEmployees;

			set => SetProperty(ref _canChooseEmployees, value, () => CanChooseEmployees);

		}



		public bool IsSelectedEmployeeCurrentUser

		{

			get => _isSelectedEmployeeCurrentUser;

			set => SetProperty(ref _isSelectedEmployeeCurrentUser, value, () => IsSelectedEmployeeCurrentUser);

		}



		private void UpdateIsSelectedEmployeeCurrentUser()

		{

			// False when either side is null, so an unresolved current user never marks a
			// selection as "self"; both setters call this so the flag follows whichever of the two
			// changes last.
			IsSelectedEmployeeCurrentUser = SelectedEmployee != null && CurrentUser != null && SelectedEmployee.I3D == CurrentUser.I3D;

		}



		public EmployeePreviewDTO CurrentUser

		{

			get => _currentUser;

			set

			{

				SetProperty(ref _currentUser, value, () => CurrentUser);

				UpdateIsSelectedEmployeeCurrentUser();

			}

		}



		public bool DisplaySchedulerAsHorizontal

		{

			get => _displaySchedulerAsHorizontal;

			set => SetProperty(ref _displaySchedulerAsHorizontal, value, () => DisplaySchedulerAsHorizontal);

		}



		public bool DisplayTimeSummaryAsPercent

		{

			get => _displayTimeSummaryAsPercent;

			set => SetProperty(ref _displayTimeSummaryAsPercent, value, () => DisplayTimeSummaryAsPercent);

		}



		public ObservableCollection<KeyValuePair<MyDayWorkItemSummaryCalculationType, string>> CalculationTypes

		{

			get => _calculationTypes;

			set => SetProperty(ref _calculationTypes, value, () => CalculationTypes);

		}



		public KeyValuePair<MyDayWorkItemSummaryCalculationType, string> SelectedCalculationType

		{

			get => _selectedCalculationType;

			set => SetProperty(ref _selectedCalculationType, value, () => SelectedCalculationType);

		}



		#region IViewModelWithLoading



		public bool IsLoading

		{

			// Stored through DevExpress's expression-keyed property storage rather than a backing
			// field, as is LoadingMessage.
			get => GetProperty(() => IsLoading);

			set => SetProperty(() => IsLoading, value);

		}



		public string LoadingMessage

		{

			get => GetProperty(() => LoadingMessage);

			set => SetProperty(() => LoadingMessage, value);

		}



		#endregion IViewModelWithLoading



		/// <summary>
		/// Raised with the DayViewModel whose Date equals today so the view can scroll to it; only
		/// raised when today is part of the displayed weeks.
		/// </summary>
		public event EventHandler<DayViewModel> ScrollToItemRequested;



		#region Commands



		public AsyncCommand SelectEmployeeCommand { get; }

		/// <summary>
		/// Runs the same method as LoadCurrentMonthCommand without a CanExecute predicate, but
		/// LoadCurrentMonth checks its own guard, so it still does nothing while the current month
		/// is shown.
		/// </summary>
		public AsyncCommand LoadCurrentMonthCommandNoCanExecute { get; }

		public AsyncCommand LoadCurrentMonthCommand { get; }

		public AsyncCommand LoadPreviousMonthCommand { get; }

		public AsyncCommand LoadNextMonthCommand { get; }

		public AsyncCommand LoadLast30DaysCommand { get; }

		public AsyncCommand LoadLast90DaysCommand { get; }



		#endregion Commands



		public MyDayMonthReviewViewModel(IMyDayConnector connector, IMyDayDialogManager dialogManager, bool canChooseEmployees = true, EmployeePreviewDTO selectedEmployee = null)

		{

			_connector = connector;

			_dialogManager = dialogManager;



			SelectEmployeeCommand = new AsyncCommand(SelectEmployees);

			LoadCurrentMonthCommandNoCanExecute = new AsyncCommand(LoadCurrentMonth);

			LoadCurrentMonthCommand = new AsyncCommand(LoadCurrentMonth, CanLoadCurrentMonth);

			LoadPreviousMonthCommand = new AsyncCommand(LoadPreviousMonth);

			LoadNextMonthCommand = new AsyncCommand(LoadNextMonth, CanLoadNextMonth);

			LoadLast30DaysCommand = new AsyncCommand(LoadLast30Days);

			LoadLast90DaysCommand = new AsyncCommand(LoadLast90Days);



			CanChooseEmployees = canChooseEmployees;

			SelectedEmployee = selectedEmployee;



			Weeks = new ObservableCollection<WeekViewModel>();

			CalculationTypes = new ObservableCollection<KeyValuePair<MyDayWorkItemSummaryCalculationType, string>>

					{

					new KeyValuePair<MyDayWorkItemSummaryCalculationType, string>(MyDayWorkItemSummaryCalculationType.WorkItemCount, "Anzahl"),

					new KeyValuePair<MyDayWorkItemSummaryCalculationType, string>(MyDayWorkItemSummaryCalculationType.WorkItemDuration, "Gesamtdauer")

				};

			// Defaults to the second pair, WorkItemDuration.
			SelectedCalculationType = CalculationTypes.Last();



			// Not awaited, so the constructor returns before the user, settings and weeks arrive;
			// Weeks starts as an empty collection so bindings have something to show meanwhile.
			Load();

		}



		public async Task Load()

		{

			using (this.Loading())

			{

				var myDayUserSettingsResponse = await _connector.GetLoggedInUser();

				// Takes the first entry of the response and throws if Result is empty.
				CurrentUser = myDayUserSettingsResponse.Result.First();



				if (SelectedEmployee == null)

				{

					SelectedEmployee = CurrentUser;

				}



				// Order matters: time settings need SelectedEmployee, and LoadMonth copies
				// MyDayTimeSettingsViewModel into every new DayViewModel. LoadCurrentMonth passes
				// its guard here because FirstDateSelectedPeriod is still default(DateTime).
				await LoadTimeSettings();

				await LoadCurrentMonth();

			}

		}



		private async Task LoadTimeSettings()

		{

			var responses = await _connector.GetSettings();

			var settings = responses.Result.First();



			// A special setting applies when any of its Employees entries carries the selected
			// employee's I3D; the first match wins, otherwise the general settings are used.
			var settingForEmployee = settings.SpecialTimeSettings.FirstOrDefault(f => f.Employees.Any(d => d.EmployeeI3D == SelectedEmployee.I3D));

			MyDayTimeSettingsViewModel = settingForEmployee != null ? new MyDayTimeSettingsViewModel(settingForEmployee) : new MyDayTimeSettingsViewModel(settings);

		}



		private async Task LoadWorkItemsForWeeks()

		{

			// Each day's reload starts at once and all run concurrently; this completes when the
			// last one finishes.
			await Task.WhenAll(Weeks.SelectMany(f => f.Days).Select(f => f.ReloadCommand.ExecuteAsync(null)));

		}



		private async Task LoadMonth(DateTime firstOfMonth)

		{

			var days = DateTimeHelper.GetDaysInMonth(firstOfMonth.Year, firstOfMonth.Month, DayOfWeek.Monday);



			// Each entry of days is passed to LoadWeek as a week start, so when the 1st is not a
			// Monday, the Monday from GetPreviousDayOfWeek is put first to include the week that
			// contains the 1st.
			if (firstOfMonth.DayOfWeek != DayOfWeek.Monday)

			{

				days.Insert(0, firstOfMonth.GetPreviousDayOfWeek(DayOfWeek.Monday));

			}



			Weeks = new ObservableCollection<WeekViewModel>(days.Select((DateTime f) => LoadWeek(f, firstOfMonth)));



			// Formatted with the current culture, e.g. the month name followed by the four-digit
			// year.
			Caption = firstOfMonth.ToString("MMMM yyyy");

			FirstDateSelectedPeriod = firstOfMonth;

			// Called before the work items load so scrolling does not wait on the server.
			TryBringTodayIntoView();

			await LoadWorkItemsForWeeks();

		}



		private WeekViewModel LoadWeek(DateTime monday, DateTime? firstOfMonth = null)

		{

			var weekVM = new WeekViewModel

			{

				Days = new ObservableCollection<DayViewModel>()

			};

			var days = DateTimeHelper.GetDaysInWeek(monday.Year, monday.Month, monday.Day);



			foreach (var day in days)

			{

				// Each day captures the employee, user and time settings current at build time, so
				// changing any of them needs the weeks rebuilt.
				weekVM.Days.Add(new DayViewModel(_connector, _dialogManager, SelectedEmployee, CurrentUser)

				{

					Date = day,

					IsLastDayOfWeek = day.DayOfWeek == DayOfWeek.Sunday,

					IsFirstDayOfWeek = day.DayOfWeek == DayOfWeek.Monday,

					IsDifferentMonth = firstOfMonth.HasValue && day.Month != firstOfMonth.Value.Month,

					TimeSettingsViewModel = MyDayTimeSettingsViewModel

				});

			}



			// First and Last throw if the helper returns no days.
			weekVM.FirstDayOfWeek = days.First();

			weekVM.LastDayOfWeek = days.Last();

			return weekVM;

		}



		private bool CanLoadCurrentMonth()

		{

			// Exact equality, so it is false only while the 1st of today's month is the selected
			// period.
			return FirstDateSelectedPeriod != DateTimeHelper.GetFirstDayOfMonth(DateTime.Today);

		}



		private async Task LoadCurrentMonth()

		{

			if (!CanLoadCurrentMonth())

			{

				return;

			}



			using (this.Loading())

			{

				await LoadMonth(DateTimeHelper.GetFirstDayOfMonth(DateTime.Today));

				TryBringTodayIntoView();

			}

		}



		private async Task LoadPreviousMonth()

		{

			using (this.Loading())

			{

				// Normalising to the 1st also makes this work after a range view, whose
				// FirstDateSelectedPeriod is a Monday rather than a 1st.
				await LoadMonth(DateTimeHelper.GetFirstDayOfMonth(FirstDateSelectedPeriod.AddMonths(-1)));

				TryBringTodayIntoView();

			}

		}



		private bool CanLoadNextMonth()

		{

			// Blocks moving past the current month: with April 1 shown in May this is true, and
			// after loading May 1 it becomes false.
			return FirstDateSelectedPeriod < DateTimeHelper.GetFirstDayOfMonth(DateTime.Today);

		}



		private async Task LoadNextMonth()

		{

			using (this.Loading())

			{

				await LoadMonth(DateTimeHelper.GetFirstDayOfMonth(FirstDateSelectedPeriod.AddMonths(1)));

				TryBringTodayIntoView();

			}

		}



		private async Task LoadLast90Days()

		{

			using (this.Loading())

			{

				// 12 Mondays give 12 seven-day weeks, 84 days, sorted oldest first below;
				// LoadLast30Days does the same with 4 weeks, 28 days.
				var days = DateTimeHelper.GetPreviousMondays(DateTime.Today, 12);

				Weeks = new ObservableCollection<WeekViewModel>(days.OrderBy(f => f).Select(f => LoadWeek(f)));

				Caption = "Letzte 90 Tage";

				FirstDateSelectedPeriod = days.Last();

				TryBringTodayIntoView();

				await LoadWorkItemsForWeeks();

			}

		}



		private async Task LoadLast30Days()

		{

			using (this.Loading())

			{

				var days = DateTimeHelper.GetPreviousMondays(DateTime.Today, 4);

				Weeks = new ObservableCollection<WeekViewModel>(days.OrderBy(f => f).Select(f => LoadWeek(f)));

				Caption = "Letzte 30 Tage";

				// Taken from days as the helper returned them, not from the sorted order used for
				// Weeks.
				FirstDateSelectedPeriod = days.Last();

				TryBringTodayIntoView();

				await LoadWorkItemsForWeeks();

			}

		}



		private async Task SelectEmployees()

		{

			var selectedEmployee = await _dialogManager.ShowEmployeeSelection();

			// Null means no employee was chosen, so the current view and settings are kept.
			if (selectedEmployee == null)

			{

				return;

			}



			// Set before loading, because LoadTimeSettings looks up settings by this employee and
			// LoadWeek hands it to each day.
			SelectedEmployee = selectedEmployee;





			using (this.Loading())

			{

				await LoadTimeSettings();

				// Calls LoadMonth directly rather than LoadCurrentMonth, whose guard would skip
				// the rebuild when the current month is already displayed.
				await LoadMonth(DateTimeHelper.GetFirstDayOfMonth(DateTime.Today));

			}

		}



		private void TryBringTodayIntoView()

		{

			// Matches DateTime.Today exactly, so a day only matches when its Date has no time
			// part.
			var today = Weeks.SelectMany(f => f.Days).FirstOrDefault(f => f.Date == DateTime.Today);

			if (today != null)

			{

				ScrollToItemRequested?.Invoke(this, today);

			}

		}

	}

}
