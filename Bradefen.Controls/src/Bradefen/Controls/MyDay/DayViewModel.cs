using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces.MyDay;
using Bradefen.Controls.MyDay.Interfaces;
using Bradefen.Controls.MyDay.WorkItems;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Bradefen.Controls.MyDay {
	/// <summary>
	/// A view model containing all work items of a specified day
	/// </summary>
	public class DayViewModel : ViewModelBase {

		#region Fields

		private readonly IMyDayConnector _connector;
		private readonly IMyDayDialogManager _dialogManager;
		private readonly EmployeePreviewDTO _employee;
		private readonly EmployeePreviewDTO _currentUser;
		private ObservableCollection<MyDayWorkItemViewModel> _workItems;
		private MyDayFinalizedDayDTO _finalizedDay;
		private DateTime _date;
		private bool _isLastDayOfWeek;
		private bool _isFirstDayOfWeek;
		private bool _isDifferentMonth;
		private IList<MyDayWorkItemViewModel> _allWorkItems = new List<MyDayWorkItemViewModel>();
		private bool _hasWorkItemsOutsideOfDisplay;
		private bool _hasWorkItemsOutsideOfWorkTime;
		private MyDayTimeSettingsViewModel _timeSettingsViewModel;

		#endregion

		#region Properties

		/// <summary>
		/// A list of work items currently shown
		/// </summary>
		public ObservableCollection<MyDayWorkItemViewModel> WorkItems {
			get => _workItems;
			set => SetProperty(ref _workItems, value, () => WorkItems);
		}

		/// <summary>
		/// The finalized day, if the day is finalized
		/// </summary>
		public MyDayFinalizedDayDTO FinalizedDay {
			get => _finalizedDay;
			set => SetProperty(ref _finalizedDay, value, () => FinalizedDay);
		}

		/// <summary>
		/// The date of the day
		/// </summary>
		public DateTime Date {
			get => _date;
			set => SetProperty(ref _date, value, () => Date);
		}

		/// <summary>
		/// Indicates if this day is the last day of the week
		/// </summary>
		public bool IsLastDayOfWeek {
			get => _isLastDayOfWeek;
			set => SetProperty(ref _isLastDayOfWeek, value, () => IsLastDayOfWeek);
		}

		/// <summary>
		/// Indicates if this day is the first day of the week
		/// </summary>
		public bool IsFirstDayOfWeek {
			get => _isFirstDayOfWeek;
			set => SetProperty(ref _isFirstDayOfWeek, value, () => IsFirstDayOfWeek);
		}

		/// <summary>
		/// Indicates if this day is in a different month, than the month currently shown
		/// </summary>
		public bool IsDifferentMonth {
			get => _isDifferentMonth;
			set => SetProperty(ref _isDifferentMonth, value, () => IsDifferentMonth);
		}

		/// <summary>
		/// Indicates if at least one work item ends after the work time has ended
		/// </summary>
		public bool HasWorkItemsOutsideOfWorkTime {
			get => _hasWorkItemsOutsideOfWorkTime;
			set => SetProperty(ref _hasWorkItemsOutsideOfWorkTime, value, () => HasWorkItemsOutsideOfWorkTime);
		}

		/// <summary>
		/// Indicates if at least one work item starts after the display time has ended
		/// </summary>
		public bool HasWorkItemsOutsideOfDisplay {
			get => _hasWorkItemsOutsideOfDisplay;
			set => SetProperty(ref _hasWorkItemsOutsideOfDisplay, value, () => HasWorkItemsOutsideOfDisplay);
		}

		/// <summary>
		/// The settings view model containing all needed information to show the time in the day list
		/// </summary>
		public MyDayTimeSettingsViewModel TimeSettingsViewModel {
			get => _timeSettingsViewModel;
			// Every assignment adds a new handler and no handler is removed, so an earlier
			// settings object keeps updating this day.
			set {
				SetProperty(ref _timeSettingsViewModel, value, () => TimeSettingsViewModel);

				if (value != null) {
					// Work items are compared against DisplayEndTime, so a change in display range
					// must refresh the flag.
					value.DisplaySettingsChanged += (sender, args) => { UpdateHasWorkItemsOutsideOfDisplay(); };
				}
			}
		}

		/// <summary>
		/// The command to reload all work items within this view
		/// </summary>
		public AsyncCommand ReloadCommand { get; }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="DayViewModel"/>
		/// </summary>
		public DayViewModel(IMyDayConnector connector, IMyDayDialogManager dialogManager, EmployeePreviewDTO employee, EmployeePreviewDTO currentUser) {
			_connector = connector;
			_dialogManager = dialogManager;
			_employee = employee;
			_currentUser = currentUser;

			// Load is the only code that fills _allWorkItems; filtering or display changes before
			// it runs find the list empty.
			ReloadCommand = new AsyncCommand(Load);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Loads the work items and the finalized day of the date from the server and shows the work items
		/// </summary>
		private async Task Load() {
			// Both requests cover only this one employee and the span from start to end of Date.
			Response<MyDayWorkItemDTO> response = await _connector.GetWorkItems(new MyDayWorkItemsFilter() {
				EmployeeI3Ds = new List<int> { _employee.I3D },
				StarTime = Date.StartOfDay(),
				EndTime = Date.EndOfDay()
			});

			Response<MyDayFinalizedDayDTO> finalizedDayResponse = await _connector.GetFinalizedDaysByFilter(new MyDayFinalizedDaysFilter() {
				EmployeeI3Ds = new List<int> { _employee.I3D },
				StartDate = Date.StartOfDay(),
				EndDate = Date.EndOfDay(),
			});

			// There is at most one finalized day per employee and date; null means the day is
			// open.
			FinalizedDay = finalizedDayResponse.Result.FirstOrDefault();

			_allWorkItems = new ObservableCollection<MyDayWorkItemViewModel>(response.Result.Select(f => {
				// Every item is read-only here and reloads through this view's ReloadCommand.
				return new MyDayWorkItemViewModel(_dialogManager, _connector, ReloadCommand, f, _currentUser, TimeSettingsViewModel, _date, false) {
					IsReadOnly = true
				};
			}));

			// A separate copy, so FilterWorkItems can narrow what is shown while the Outside flags
			// still check every item.
			WorkItems = new ObservableCollection<MyDayWorkItemViewModel>(_allWorkItems);

			// Only end times past WorkTimeEnd count; items that begin before WorkTimeStart do not
			// set this flag.
			HasWorkItemsOutsideOfWorkTime = _allWorkItems.Any(f => f.EndTime.TimeOfDay > TimeSettingsViewModel.WorkTimeEnd);
			UpdateHasWorkItemsOutsideOfDisplay();
		}

		/// <summary>
		/// Updates on indicator if any work item start time is greater than the <see cref="MyDayTimeSettingsViewModel.DisplayEndTime"/>
		/// </summary>
		private void UpdateHasWorkItemsOutsideOfDisplay() {
			// Compares time of day only and uses start times, so an item that starts inside the
			// display range and ends after it does not count.
			HasWorkItemsOutsideOfDisplay = _allWorkItems.Any(f => f.StartTime.TimeOfDay > TimeSettingsViewModel.DisplayEndTime);
		}

		/// <summary>
		/// Filters the work items
		/// </summary>
		public void FilterWorkItems(IList<MyDayWorkItemType> wantedTypes) {
			// An empty wantedTypes list shows nothing.
			WorkItems = new ObservableCollection<MyDayWorkItemViewModel>(_allWorkItems.Where(f => wantedTypes.Contains(f.Type)));
		}

		#endregion
	}
}
