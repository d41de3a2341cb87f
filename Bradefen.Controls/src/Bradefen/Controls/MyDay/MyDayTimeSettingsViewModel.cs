using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using DevExpress.Mvvm;
using System;

namespace Bradefen.Controls.MyDay {
	/// <summary>
	/// A view model containing all needed settings of the myday day view
	/// </summary>
	public class MyDayTimeSettingsViewModel : ViewModelBase {

		#region Fields

		private TimeSpan _displayStartTime;
		private TimeSpan _displayEndTime;
		private TimeSpan _workTimeStart;
		private TimeSpan _workTimeEnd;
		private TimeSpan _breakDuration;
		private bool _showWholeDay;

		#endregion

		#region Properties

		/// <summary>
		/// The start time, which the timeline should indicate
		/// </summary>
		public TimeSpan DisplayStartTime {
			get => _displayStartTime;
			set => SetProperty(ref _displayStartTime, value, () => DisplayStartTime);
		}

		/// <summary>
		/// The end time, which the timeline should indicate
		/// </summary>
		public TimeSpan DisplayEndTime {
			get => _displayEndTime;
			set => SetProperty(ref _displayEndTime, value, () => DisplayEndTime);
		}

		/// <summary>
		/// The start time of the work day
		/// </summary>
		public TimeSpan WorkTimeStart {
			get => _workTimeStart;
			set => SetProperty(ref _workTimeStart, value, () => WorkTimeStart);
		}

		/// <summary>
		/// The end time of the work day
		/// </summary>
		public TimeSpan WorkTimeEnd {
			get => _workTimeEnd;
			set => SetProperty(ref _workTimeEnd, value, () => WorkTimeEnd);
		}

		/// <summary>
		/// The expected break duration
		/// </summary>
		public TimeSpan BreakDuration {
			get => _breakDuration;
			set => SetProperty(ref _breakDuration, value, () => BreakDuration);
		}

		/// <summary>
		/// Indicates if the whole day should be displayed
		/// </summary>
		public bool ShowWholeDay {
			get => _showWholeDay;
			set {
				// The flag is stored before the display times change, so handlers of
				// DisplaySettingsChanged already see the new value.
				SetProperty(ref _showWholeDay, value, () => ShowWholeDay);

				// Switching the flag off always restores the two-hour margin around the work
				// times; any display times set by hand are lost.
				if (value) {
					SetDisplayTimesToWholeDay();
				} else {
					SetDisplayTimesToDefault();
				}
			}
		}

		/// <summary>
		/// The expected work time (without breaks)
		/// </summary>
		public TimeSpan ExpectedWorkTime => WorkTimeEnd - WorkTimeStart - BreakDuration;

		#endregion

		#region Events

		/// <summary>
		/// An event, that is raised when the display times are changed
		/// </summary>
		public event EventHandler<EventArgs> DisplaySettingsChanged;

		#endregion

		#region Constructors

		/// <summary>
		/// Copies times only; ShowWholeDay is not copied and DisplaySettingsChanged subscribers
		/// stay with the original.
		/// </summary>
		private MyDayTimeSettingsViewModel(MyDayTimeSettingsViewModel viewModel) {
			// The display times are copied before the work times and SetDisplayTimesToDefault is
			// not called, so custom display times survive the copy.
			DisplayStartTime = viewModel.DisplayStartTime;
			DisplayEndTime = viewModel.DisplayEndTime;
			WorkTimeEnd = viewModel.WorkTimeEnd;
			WorkTimeStart = viewModel.WorkTimeStart;
			BreakDuration = viewModel.BreakDuration;
		}

		/// <summary>
		/// Creates a new instance of the <see cref="MyDayTimeSettingsViewModel"/>
		/// </summary>
		public MyDayTimeSettingsViewModel(MyDaySettingsDTO settings) {
			WorkTimeStart = settings.WorkTimeStart;
			WorkTimeEnd = settings.WorkTimeEnd;
			BreakDuration = settings.BreakDuration;
			// Must follow the work-time assignments, because the defaults are derived from them.
			SetDisplayTimesToDefault();
		}

		/// <summary>
		/// Creates a new instance of the <see cref="MyDayTimeSettingsViewModel"/>
		/// </summary>
		public MyDayTimeSettingsViewModel(MyDaySpecialTimeSettingDTO specialTimeSettings) {
			WorkTimeStart = specialTimeSettings.WorkTimeStart;
			WorkTimeEnd = specialTimeSettings.WorkTimeEnd;
			BreakDuration = specialTimeSettings.BreakDuration;
			SetDisplayTimesToDefault();
		}

		/// <summary>
		/// BreakDuration stays zero here, so ExpectedWorkTime is the full span between the work
		/// times.
		/// </summary>
		public MyDayTimeSettingsViewModel(TimeSpan displayStartTime, TimeSpan displayEndTime, TimeSpan workStartTime, TimeSpan workEndTime) {
			WorkTimeStart = workStartTime;
			WorkTimeEnd = workEndTime;
			SetDisplayTimesToDefault();
			// Set after the defaults, so the display times passed in replace them.
			DisplayStartTime = displayStartTime;
			DisplayEndTime = displayEndTime;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the <see cref="DisplayStartTime"/> and <see cref="DisplayEndTime"/> to the default based on the work times
		/// </summary>
		public void SetDisplayTimesToDefault() {
			// Example: work 08:00 to 17:00 shows 06:00 to 19:00. Work times under two hours before
			// midnight give an end past 24:00, and work times under two hours after midnight give
			// a negative start.
			DisplayEndTime = WorkTimeEnd.Add(TimeSpan.FromHours(2));
			DisplayStartTime = WorkTimeStart.Add(TimeSpan.FromHours(-2));

			// Raised even when no value changed, so listeners recompute on every call.
			DisplaySettingsChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Sets the <see cref="DisplayStartTime"/> and <see cref="DisplayEndTime"/> to the whole day
		/// </summary>
		public void SetDisplayTimesToWholeDay() {
			DisplayStartTime = TimeSpan.FromHours(0);
			// 24 hours rather than 23:59 so the last minute of the day is still inside the range.
			DisplayEndTime = TimeSpan.FromHours(24);

			DisplaySettingsChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Copies the current settings to a new <see cref="MyDayTimeSettingsViewModel"/>
		/// </summary>
		public MyDayTimeSettingsViewModel Copy() { return new MyDayTimeSettingsViewModel(this); }

		#endregion
	}
}
