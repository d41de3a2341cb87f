/*
 * Backs a recurrence editor by unpacking a daily, weekly, monthly or yearly DTO into flat bindable
 * properties in the Recurrence setter, and packing them back into a DTO of the selected kind in
 * the Recurrence getter. One cached DTO per kind is kept, so the user can switch kinds and the
 * getter still has an instance that carries the loaded base-level values. Groups of bool
 * properties behave like radio buttons: setting one to true clears its siblings, while setting one
 * to false from outside is ignored. Every other property change re-runs the validator, raises
 * ErrorsChanged, refreshes HasErrors and re-announces Recurrence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Bradefen.Controls.Helper;
using Bradefen.Controls.Resources;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.TaskManager.Recurrence;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.TaskManager.Recurrence
{
	/// <summary>
	/// Error reporting for INotifyDataErrorInfo is delegated to _validator, whose rules are built
	/// in CreateValidator and re-evaluated in OnPropertyChanged.
	/// </summary>
	public class RecurrenceViewModel : BindableBase, INotifyDataErrorInfo
	{
		/// <summary>
		/// Assigned at the end of the constructor, after the initial Recurrence has been loaded; it
		/// is null before that, which is why the change handler is attached only afterwards.
		/// </summary>
		private readonly Validator _validator;

		private bool _hasErrors;

		/// <summary>
		/// Bindable copy of the validator's result, refreshed only in OnPropertyChanged; the
		/// explicit interface member at the end of the class reads the validator directly instead.
		/// </summary>
		public bool HasErrors
		{
			get => _hasErrors;
			private set => SetProperty(ref _hasErrors, value, nameof(HasErrors));
		}

		/// <summary>
		/// One cached DTO per kind, replaced on every Recurrence set. The cache matching the
		/// incoming object's type is that object itself, so the getter writes its values into the
		/// caller's instance.
		/// </summary>
		private TaskManagementDailyRecurrenceDTO _dailyRecurrenceDTO;
		private TaskManagementWeeklyRecurrenceDTO _weeklyRecurrenceDTO;
		private TaskManagementMonthlyRecurrenceDTO _monthlyRecurrenceDTO;
		private TaskManagementYearlyRecurrenceDTO _yearlyRecurrenceDTO;
		public TaskManagementBaseRecurrenceDTO Recurrence
		{
			get
			{
				// Writes the fields common to all kinds and maps the three end-mode flags onto
				// EndTime and NumberOfRecurrence, where at most one of the two is non-null.
				void UpdateGeneralRecurrenceProperties(TaskManagementBaseRecurrenceDTO recurrence)
				{
					recurrence.AppointmentStart = AppointmentStart;
					recurrence.AppointmentEnd = AppointmentEnd;
					// Only the time of day is sent back, so the date part of ExecuteAfterTime is
					// ignored; for example, today at 08:30 yields 08:30.
					recurrence.ExecuteAfterTime = ExecuteAfterTime.TimeOfDay;
					recurrence.StartTime = RecurrenceStart;
					// If none of the three end flags is true, EndTime and NumberOfRecurrence keep
					// whatever values the DTO already had.
					if (EndsAtDate)
					{
						recurrence.EndTime = RecurrenceEnd;
						recurrence.NumberOfRecurrence = null;
					}
					else if (EndsAfterNumber)
					{
						recurrence.EndTime = null;
						recurrence.NumberOfRecurrence = NumberOfRecurrence;
					}
					else if (EndsNever)
					{
						recurrence.EndTime = null;
						recurrence.NumberOfRecurrence = null;
					}
				}
				// Every cached DTO receives the shared values regardless of the selected kind;
				// only the selected kind then receives its specific fields and is returned.
				UpdateGeneralRecurrenceProperties(_dailyRecurrenceDTO);
				UpdateGeneralRecurrenceProperties(_weeklyRecurrenceDTO);
				UpdateGeneralRecurrenceProperties(_monthlyRecurrenceDTO);
				UpdateGeneralRecurrenceProperties(_yearlyRecurrenceDTO);
				if (DailyRecurrence)
				{
					// A null DayInterval marks every-weekday mode; the setter relies on this when
					// it checks DayInterval.HasValue to choose between the two daily modes.
					if (EveryNDays)
					{
						_dailyRecurrenceDTO.DayInterval = NDays;
						_dailyRecurrenceDTO.EveryWeekday = false;
					}
					else
					{
						_dailyRecurrenceDTO.DayInterval = null;
						_dailyRecurrenceDTO.EveryWeekday = true;
					}
					return _dailyRecurrenceDTO;
				}
				if (WeeklyRecurrence)
				{
					_weeklyRecurrenceDTO.EveryNWeeks = NWeeks;

					// Builds the day list in Monday-to-Sunday order from the checked boxes. For
					// example, Monday and Friday checked gives two entries, Monday then Friday,
					// and no box checked gives an empty list.
					_weeklyRecurrenceDTO.Days = new DayOfWeek?[]
					{
						Monday ? DayOfWeek.Monday : (DayOfWeek?)null,
						Tuesday ? DayOfWeek.Tuesday : (DayOfWeek?)null,
						Wednesday ? DayOfWeek.Wednesday : (DayOfWeek?)null,
						Thursday ? DayOfWeek.Thursday : (DayOfWeek?)null,
						Friday ? DayOfWeek.Friday : (DayOfWeek?)null,
						Saturday ? DayOfWeek.Saturday : (DayOfWeek?)null,
						Sunday ? DayOfWeek.Sunday : (DayOfWeek?)null,
					}.Where(f => f.HasValue).Select(f => new TaskManagementRecurrenceWeekDaysDTO { WeekDay = f.Value }).ToList();

					return _weeklyRecurrenceDTO;
				}
				if (MonthlyRecurrence)
				{
					// A non-null DayOfMonth marks fixed-date mode, and the setter uses this to
					// pick the mode back. The fields of the other mode are nulled so the DTO never
					// carries both.
					if (OnAFixedDateInTheMonth)
					{
						_monthlyRecurrenceDTO.DayOfMonth = FixedDay;
						_monthlyRecurrenceDTO.MonthInterval = FixedDayMonth;
						_monthlyRecurrenceDTO.WeekInterval = null;
						_monthlyRecurrenceDTO.WeekDay = null;
					}
					else
					{
						_monthlyRecurrenceDTO.DayOfMonth = null;
						_monthlyRecurrenceDTO.MonthInterval = WeekdayMonth;
						_monthlyRecurrenceDTO.WeekInterval = WeekInterval;
						_monthlyRecurrenceDTO.WeekDay = WeekDay;
					}
					return _monthlyRecurrenceDTO;
				}
				if (YearlyRecurrence)
				{
					// Month is shared by both yearly modes: it receives MonthInYear in fixed-date
					// mode and YearlyWeekdayMonth in weekday mode. As in the monthly case,
					// DayOfMonth decides the mode.
					if (OnAFixedDateInTheYear)
					{
						_yearlyRecurrenceDTO.DayOfMonth = FixedDayInYear;
						_yearlyRecurrenceDTO.Month = MonthInYear;
						_yearlyRecurrenceDTO.WeekInterval = null;
						_yearlyRecurrenceDTO.WeekDay = null;
					}
					else
					{
						_yearlyRecurrenceDTO.DayOfMonth = null;
						_yearlyRecurrenceDTO.Month = YearlyWeekdayMonth;
						_yearlyRecurrenceDTO.WeekInterval = WeekIntervalInYear;
						_yearlyRecurrenceDTO.WeekDay = WeekDayInYear;
					}
					return _yearlyRecurrenceDTO;
				}
				// Reached only when no kind flag is true. Reset and the radio logic keep one flag
				// set once the constructor has run.
				throw new Exception("Unsure what the current recurrence is.");
			}
			set
			{
				Bradefen.Core.Guard.NotNull(value, nameof(value));

				// Fresh copies of the base-level properties go into every kind. If the user
				// switches to another kind, the getter still returns the loaded base values; the
				// kind-specific properties of these copies keep T's defaults.
				_dailyRecurrenceDTO = CreateNewAndCopyFrom<TaskManagementDailyRecurrenceDTO>(value);
				_weeklyRecurrenceDTO = CreateNewAndCopyFrom<TaskManagementWeeklyRecurrenceDTO>(value);
				_monthlyRecurrenceDTO = CreateNewAndCopyFrom<TaskManagementMonthlyRecurrenceDTO>(value);
				_yearlyRecurrenceDTO = CreateNewAndCopyFrom<TaskManagementYearlyRecurrenceDTO>(value);

				// Clears the values of a previously loaded kind by restoring defaults for every
				// field, including those of the kinds not being loaded. It runs after the caches
				// are replaced because each property it sets raises PropertyChanged.
				Reset();

				AppointmentStart = value.AppointmentStart;
				AppointmentEnd = value.AppointmentEnd;
				// A null ExecuteAfterTime becomes midnight today. A span of one day or more keeps
				// only its time of day when read back, so 1.02:00 comes back as 02:00.
				ExecuteAfterTime = DateTime.Today.Add(value.ExecuteAfterTime ?? TimeSpan.Zero);
				RecurrenceStart = value.StartTime;
				// If a DTO carries both EndTime and NumberOfRecurrence, EndTime wins and the count
				// is not loaded.
				if (value.EndTime.HasValue)
				{
					EndsAtDate = true;
					RecurrenceEnd = value.EndTime;
				}
				else if (value.NumberOfRecurrence.HasValue)
				{
					EndsAfterNumber = true;
					NumberOfRecurrence = value.NumberOfRecurrence;
				}
				else
				{
					EndsNever = true;
				}

				if (value is TaskManagementDailyRecurrenceDTO dailyRecurrenceDTO)
				{
					// Replaces the fresh copy with the incoming object, so kind-specific
					// properties not edited here remain on the DTO the getter returns.
					_dailyRecurrenceDTO = dailyRecurrenceDTO;
					DailyRecurrence = true;
					if (dailyRecurrenceDTO.DayInterval.HasValue)
					{
						EveryNDays = true;
						NDays = dailyRecurrenceDTO.DayInterval.Value;
					}
					else
					{
						EveryWeekday = true;
					}
				}
				else if (value is TaskManagementWeeklyRecurrenceDTO weeklyRecurrenceDTO)
				{
					_weeklyRecurrenceDTO = weeklyRecurrenceDTO;
					WeeklyRecurrence = true;
					NWeeks = weeklyRecurrenceDTO.EveryNWeeks;

					// Each checkbox becomes true if its day appears at least once, so duplicate
					// entries collapse into a single checked day.
					var selectedWeekDays = weeklyRecurrenceDTO.Days.EmptyIfNull().Select(f => f.WeekDay).ToList();
					Monday = selectedWeekDays.Contains(DayOfWeek.Monday);
					Tuesday = selectedWeekDays.Contains(DayOfWeek.Tuesday);
					Wednesday = selectedWeekDays.Contains(DayOfWeek.Wednesday);
					Thursday = selectedWeekDays.Contains(DayOfWeek.Thursday);
					Friday = selectedWeekDays.Contains(DayOfWeek.Friday);
					Saturday = selectedWeekDays.Contains(DayOfWeek.Saturday);
					Sunday = selectedWeekDays.Contains(DayOfWeek.Sunday);
				}
				else if (value is TaskManagementMonthlyRecurrenceDTO monthlyRecurrenceDTO)
				{
					_monthlyRecurrenceDTO = monthlyRecurrenceDTO;
					MonthlyRecurrence = true;
					if (monthlyRecurrenceDTO.DayOfMonth.HasValue)
					{
						OnAFixedDateInTheMonth = true;
						FixedDay = monthlyRecurrenceDTO.DayOfMonth.Value;
						// MonthInterval is shown as FixedDayMonth in fixed-date mode and as
						// WeekdayMonth in weekday mode; the getter writes the same property back
						// from whichever mode is active.
						FixedDayMonth = monthlyRecurrenceDTO.MonthInterval;
					}
					else
					{
						OnAWeekdayInTheMonth = true;
						// Missing week or weekday values fall back to week 1 and Monday, the same
						// defaults Reset uses.
						WeekInterval = monthlyRecurrenceDTO.WeekInterval ?? 1;
						WeekDay = monthlyRecurrenceDTO.WeekDay ?? DayOfWeek.Monday;
						WeekdayMonth = monthlyRecurrenceDTO.MonthInterval;
					}
				}
				else if (value is TaskManagementYearlyRecurrenceDTO yearlyRecurrenceDTO)
				{
					_yearlyRecurrenceDTO = yearlyRecurrenceDTO;
					YearlyRecurrence = true;
					if (yearlyRecurrenceDTO.DayOfMonth.HasValue)
					{
						OnAFixedDateInTheYear = true;
						FixedDayInYear = yearlyRecurrenceDTO.DayOfMonth.Value;
						MonthInYear = yearlyRecurrenceDTO.Month;
					}
					else
					{
						OnAWeekdayInTheYear = true;
						WeekIntervalInYear = yearlyRecurrenceDTO.WeekInterval ?? 1;
						WeekDayInYear = yearlyRecurrenceDTO.WeekDay ?? DayOfWeek.Monday;
						YearlyWeekdayMonth = yearlyRecurrenceDTO.Month;
					}
				}
				else
				{
					// The caches and the properties have already been reset by this point, so they
					// are left changed even though the load fails.
					throw new Exception($"Unexpected recurrence of type {value.GetType()}.");
				}
				// Announces the new DTO once loading is complete, in addition to the notifications
				// raised by the individual property sets.
				RaisePropertyChanged(nameof(Recurrence));
			}
		}

		/// <summary>
		/// Copies, by reflection, every public readable and writable property visible on the base
		/// DTO type into a new T. Properties declared only on T keep the values given by T's
		/// parameterless constructor.
		/// </summary>
		private T CreateNewAndCopyFrom<T>(TaskManagementBaseRecurrenceDTO recurrence)
			where T : TaskManagementBaseRecurrenceDTO, new()
		{
			Bradefen.Core.Guard.NotNull(recurrence, nameof(recurrence));

			var newRecurrence = new T();
			var properties = typeof(TaskManagementBaseRecurrenceDTO).GetProperties().Where(f => f.CanRead && f.CanWrite).ToList();
			foreach (var property in properties)
			{
				// Values are assigned as they are, so a reference-typed property ends up pointing
				// at the same object in both DTOs.
				object value = property.GetValue(recurrence);
				property.SetValue(newRecurrence, value);
			}
			
			return newRecurrence;
		}

		private bool _showAppointmentData;
		public bool ShowAppointmentData
		{
			get => _showAppointmentData;
			set => SetProperty(ref _showAppointmentData, value, nameof(ShowAppointmentData));
		}

		private DateTime _appointmentStart;
		public DateTime AppointmentStart
		{
			get => _appointmentStart;
			set => SetProperty(ref _appointmentStart, value, nameof(AppointmentStart));
		}

		private DateTime? _appointmentEnd;
		public DateTime? AppointmentEnd
		{
			get => _appointmentEnd;
			set => SetProperty(ref _appointmentEnd, value, nameof(AppointmentEnd));
		}

		/// <summary>
		/// Set while one of the four kind flags is switching the others off; it is the only way a
		/// kind flag can be set to false.
		/// </summary>
		private bool _settingARecurrence;
		private bool _dailyRecurrence;
		public bool DailyRecurrence
		{
			get => _dailyRecurrence;
			// With WeeklyRecurrence true, setting DailyRecurrence to true raises the flag, stores
			// true, and then lets WeeklyRecurrence accept false; Monthly and Yearly are already
			// false, so no change is raised for them. A direct false is dropped so the selected
			// kind cannot be cleared without choosing another.
			set
			{
				if (value == false)
				{
					if (_settingARecurrence)
					{
						SetProperty(ref _dailyRecurrence, false, nameof(DailyRecurrence));
					}

					return;
				}

				_settingARecurrence = true;
				SetProperty(ref _dailyRecurrence, true, nameof(DailyRecurrence));
				if (DailyRecurrence)
				{
					WeeklyRecurrence = false;
					MonthlyRecurrence = false;
					YearlyRecurrence = false;
				}
				_settingARecurrence = false;
			}
		}

		private bool _weeklyRecurrence;
		/// <summary>
		/// Same radio pattern as DailyRecurrence, shared through _settingARecurrence.
		/// </summary>
		public bool WeeklyRecurrence
		{
			get => _weeklyRecurrence;
			set
			{
				if (value == false)
				{
					if (_settingARecurrence)
					{
						SetProperty(ref _weeklyRecurrence, false, nameof(WeeklyRecurrence));
					}

					return;
				}

				_settingARecurrence = true;
				SetProperty(ref _weeklyRecurrence, true, nameof(WeeklyRecurrence));
				if (WeeklyRecurrence)
				{
					DailyRecurrence = false;
					MonthlyRecurrence = false;
					YearlyRecurrence = false;
				}
				_settingARecurrence = false;
			}
		}

		private bool _monthlyRecurrence;
		/// <summary>
		/// Same radio pattern as DailyRecurrence, shared through _settingARecurrence.
		/// </summary>
		public bool MonthlyRecurrence
		{
			get => _monthlyRecurrence;
			set
			{
				if (value == false)
				{
					if (_settingARecurrence)
					{
						SetProperty(ref _monthlyRecurrence, false, nameof(MonthlyRecurrence));
					}

					return;
				}

				_settingARecurrence = true;
				SetProperty(ref _monthlyRecurrence, true, nameof(MonthlyRecurrence));
				if (MonthlyRecurrence)
				{
					DailyRecurrence = false;
					WeeklyRecurrence = false;
					YearlyRecurrence = false;
				}
				_settingARecurrence = false;
			}
		}

		private bool _yearlyRecurrence;
		/// <summary>
		/// Same radio pattern as DailyRecurrence, shared through _settingARecurrence.
		/// </summary>
		public bool YearlyRecurrence
		{
			get => _yearlyRecurrence;
			set
			{
				if (value == false)
				{
					if (_settingARecurrence)
					{
						SetProperty(ref _yearlyRecurrence, false, nameof(YearlyRecurrence));
					}

					return;
				}

				_settingARecurrence = true;
				SetProperty(ref _yearlyRecurrence, true, nameof(YearlyRecurrence));
				if (YearlyRecurrence)
				{
					DailyRecurrence = false;
					WeeklyRecurrence = false;
					MonthlyRecurrence = false;
				}
				_settingARecurrence = false;
			}
		}

		/// <summary>
		/// Guard for the two daily modes, EveryNDays and EveryWeekday, working like
		/// _settingARecurrence.
		/// </summary>
		private bool _settingADailyRecurrence;
		private bool _everyNDays;
		public bool EveryNDays
		{
			get => _everyNDays;
			set
			{
				if (value == false)
				{
					if (_settingADailyRecurrence)
					{
						SetProperty(ref _everyNDays, false, nameof(EveryNDays));
					}

					return;
				}

				_settingADailyRecurrence = true;
				SetProperty(ref _everyNDays, true, nameof(EveryNDays));
				if (EveryNDays)
				{
					EveryWeekday = false;
				}
				_settingADailyRecurrence = false;
			}
		}

		/// <summary>
		/// Validated as greater than zero only while the daily kind and EveryNDays are selected;
		/// otherwise the value is kept but not used.
		/// </summary>
		private int _nDays;
		public int NDays
		{
			get => _nDays;
			set => SetProperty(ref _nDays, value, nameof(NDays));
		}

		private bool _everyWeekday;
		/// <summary>
		/// Counterpart of EveryNDays; selecting it makes the getter send a null DayInterval.
		/// </summary>
		public bool EveryWeekday
		{
			get => _everyWeekday;
			set
			{
				if (value == false)
				{
					if (_settingADailyRecurrence)
					{
						SetProperty(ref _everyWeekday, false, nameof(EveryWeekday));
					}

					return;
				}

				_settingADailyRecurrence = true;
				SetProperty(ref _everyWeekday, true, nameof(EveryWeekday));
				if (EveryWeekday)
				{
					EveryNDays = false;
				}
				_settingADailyRecurrence = false;
			}
		}

		private int _nWeeks;
		/// <summary>
		/// Validated as greater than zero only while the weekly kind is selected.
		/// </summary>
		public int NWeeks
		{
			get => _nWeeks;
			set => SetProperty(ref _nWeeks, value, nameof(NWeeks));
		}

		/// <summary>
		/// The seven day flags are independent checkboxes, not a radio group, and are read only
		/// when the weekly kind is packed.
		/// </summary>
		private bool _monday;
		public bool Monday
		{
			get => _monday;
			set => SetProperty(ref _monday, value, nameof(Monday));
		}

		private bool _tuesday;
		public bool Tuesday
		{
			get => _tuesday;
			set => SetProperty(ref _tuesday, value, nameof(Tuesday));
		}

		private bool _wednesday;
		public bool Wednesday
		{
			get => _wednesday;
			set => SetProperty(ref _wednesday, value, nameof(Wednesday));
		}

		private bool _thursday;
		public bool Thursday
		{
			get => _thursday;
			set => SetProperty(ref _thursday, value, nameof(Thursday));
		}

		private bool _friday;
		public bool Friday
		{
			get => _friday;
			set => SetProperty(ref _friday, value, nameof(Friday));
		}

		private bool _saturday;
		public bool Saturday
		{
			get => _saturday;
			set => SetProperty(ref _saturday, value, nameof(Saturday));
		}

		private bool _sunday;
		public bool Sunday
		{
			get => _sunday;
			set => SetProperty(ref _sunday, value, nameof(Sunday));
		}

		/// <summary>
		/// Guard for the two monthly modes, working like _settingARecurrence.
		/// </summary>
		private bool _settingAMonthlyRecurrence;
		private bool _onAFixedDateInTheMonth;
		public bool OnAFixedDateInTheMonth
		{
			get => _onAFixedDateInTheMonth;
			set
			{
				if (value == false)
				{
					if (_settingAMonthlyRecurrence)
					{
						SetProperty(ref _onAFixedDateInTheMonth, false, nameof(OnAFixedDateInTheMonth));
					}

					return;
				}

				_settingAMonthlyRecurrence = true;
				SetProperty(ref _onAFixedDateInTheMonth, true, nameof(OnAFixedDateInTheMonth));
				if (OnAFixedDateInTheMonth)
				{
					OnAWeekdayInTheMonth = false;
				}
				_settingAMonthlyRecurrence = false;
			}
		}

		private int _fixedDay;
		public int FixedDay
		{
			get => _fixedDay;
			set => SetProperty(ref _fixedDay, value, nameof(FixedDay));
		}

		private int _fixedDayMonth;
		public int FixedDayMonth
		{
			get => _fixedDayMonth;
			set => SetProperty(ref _fixedDayMonth, value, nameof(FixedDayMonth));
		}

		private bool _onAWeekdayInTheMonth;
		public bool OnAWeekdayInTheMonth
		{
			get => _onAWeekdayInTheMonth;
			set
			{
				if (value == false)
				{
					if (_settingAMonthlyRecurrence)
					{
						SetProperty(ref _onAWeekdayInTheMonth, false, nameof(OnAWeekdayInTheMonth));
					}

					return;
				}

				_settingAMonthlyRecurrence = true;
				SetProperty(ref _onAWeekdayInTheMonth, true, nameof(OnAWeekdayInTheMonth));
				if (OnAWeekdayInTheMonth)
				{
					OnAFixedDateInTheMonth = false;
				}
				_settingAMonthlyRecurrence = false;
			}
		}

		private int _weekInterval;
		/// <summary>
		/// The week number within the month, validated between 1 and 5 in monthly weekday mode.
		/// </summary>
		public int WeekInterval
		{
			get => _weekInterval;
			set => SetProperty(ref _weekInterval, value, nameof(WeekInterval));
		}

		private DayOfWeek _weekDay;
		public DayOfWeek WeekDay
		{
			get => _weekDay;
			set => SetProperty(ref _weekDay, value, nameof(WeekDay));
		}

		private int _weekdayMonth;
		public int WeekdayMonth
		{
			get => _weekdayMonth;
			set => SetProperty(ref _weekdayMonth, value, nameof(WeekdayMonth));
		}

		/// <summary>
		/// Guard for the two yearly modes, working like _settingARecurrence.
		/// </summary>
		private bool _settingAYearlyRecurrence;
		private bool _onAFixedDateInTheYear;
		public bool OnAFixedDateInTheYear
		{
			get => _onAFixedDateInTheYear;
			set
			{
				if (value == false)
				{
					if (_settingAYearlyRecurrence)
					{
						SetProperty(ref _onAFixedDateInTheYear, false, nameof(OnAFixedDateInTheYear));
					}

					return;
				}

				_settingAYearlyRecurrence = true;
				SetProperty(ref _onAFixedDateInTheYear, true, nameof(OnAFixedDateInTheYear));
				if (OnAFixedDateInTheYear)
				{
					OnAWeekdayInTheYear = false;
				}
				_settingAYearlyRecurrence = false;
			}
		}

		private int _fixedDayInYear;
		public int FixedDayInYear
		{
			get => _fixedDayInYear;
			set => SetProperty(ref _fixedDayInYear, value, nameof(FixedDayInYear));
		}

		private int _monthInYear;
		/// <summary>
		/// The month of the year, validated between 1 and 12 in yearly fixed-date mode.
		/// </summary>
		public int MonthInYear
		{
			get => _monthInYear;
			set => SetProperty(ref _monthInYear, value, nameof(MonthInYear));
		}

		private bool _onAWeekdayInTheYear;
		public bool OnAWeekdayInTheYear
		{
			get => _onAWeekdayInTheYear;
			set
			{
				if (value == false)
				{
					if (_settingAYearlyRecurrence)
					{
						SetProperty(ref _onAWeekdayInTheYear, false, nameof(OnAWeekdayInTheYear));
					}

					return;
				}

				_settingAYearlyRecurrence = true;
				SetProperty(ref _onAWeekdayInTheYear, true, nameof(OnAWeekdayInTheYear));
				if (OnAWeekdayInTheYear)
				{
					OnAFixedDateInTheYear = false;
				}
				_settingAYearlyRecurrence = false;
			}
		}

		private int _weekIntervalInYear;
		public int WeekIntervalInYear
		{
			get => _weekIntervalInYear;
			set => SetProperty(ref _weekIntervalInYear, value, nameof(WeekIntervalInYear));
		}

		private DayOfWeek _weekDayInYear;
		public DayOfWeek WeekDayInYear
		{
			get => _weekDayInYear;
			set => SetProperty(ref _weekDayInYear, value, nameof(WeekDayInYear));
		}

		private int _yearlyWeekdayMonth;
		public int YearlyWeekdayMonth
		{
			get => _yearlyWeekdayMonth;
			set => SetProperty(ref _yearlyWeekdayMonth, value, nameof(YearlyWeekdayMonth));
		}

		private DateTime _executeAfterTime;
		/// <summary>
		/// Held as a DateTime for time-picker binding; the getter reads only its TimeOfDay.
		/// </summary>
		public DateTime ExecuteAfterTime
		{
			get => _executeAfterTime;
			set => SetProperty(ref _executeAfterTime, value, nameof(ExecuteAfterTime));
		}

		private DateTime _recurrenceStart;
		public DateTime RecurrenceStart
		{
			get => _recurrenceStart;
			set => SetProperty(ref _recurrenceStart, value, nameof(RecurrenceStart));
		}

		/// <summary>
		/// Guard for the three end modes. Unlike the other radio groups, these setters clear their
		/// siblings through the backing fields.
		/// </summary>
		private bool _settingARecurrenceEnd;
		private bool _endsAtDate;
		/// <summary>
		/// Setting true clears _endsAfterNumber and _endsNever directly, so no PropertyChanged is
		/// raised for those two. A false from outside returns early because the guard is never set
		/// at that point.
		/// </summary>
		public bool EndsAtDate
		{
			get => _endsAtDate;
			set
			{
				if (!value && !_settingARecurrenceEnd)
				{
					return;
				}

				_settingARecurrenceEnd = true;
				SetProperty(ref _endsAtDate, value, nameof(EndsAtDate));
				if (EndsAtDate)
				{
					_endsAfterNumber = false;
					_endsNever = false;
				}
				_settingARecurrenceEnd = false;
			}
		}

		private DateTime? _recurrenceEnd;
		public DateTime? RecurrenceEnd
		{
			get => _recurrenceEnd;
			set => SetProperty(ref _recurrenceEnd, value, nameof(RecurrenceEnd));
		}

		private bool _endsAfterNumber;
		/// <summary>
		/// Same end-mode pattern as EndsAtDate, clearing _endsAtDate and _endsNever through their
		/// fields.
		/// </summary>
		public bool EndsAfterNumber
		{
			get => _endsAfterNumber;
			set
			{
				if (!value && !_settingARecurrenceEnd)
				{
					return;
				}

				_settingARecurrenceEnd = true;
				SetProperty(ref _endsAfterNumber, value, nameof(EndsAfterNumber));
				if (EndsAfterNumber)
				{
					_endsAtDate = false;
					_endsNever = false;
				}
				_settingARecurrenceEnd = false;
			}
		}

		private int? _numberOfRecurrence;
		public int? NumberOfRecurrence
		{
			get => _numberOfRecurrence;
			set => SetProperty(ref _numberOfRecurrence, value, nameof(NumberOfRecurrence));
		}

		private bool _endsNever;
		/// <summary>
		/// Same end-mode pattern as EndsAtDate, clearing _endsAtDate and _endsNever through their
		/// fields.
		/// </summary>
		public bool EndsNever
		{
			get => _endsNever;
			set
			{
				if (!value && !_settingARecurrenceEnd)
				{
					return;
				}

				_settingARecurrenceEnd = true;
				SetProperty(ref _endsNever, value, nameof(EndsNever));
				if (EndsNever)
				{
					_endsAtDate = false;
					_endsAfterNumber = false;
				}
				_settingARecurrenceEnd = false;
			}
		}

		/// <summary>
		/// The order matters: Recurrence is loaded before the validator exists, and the change
		/// handler is attached last. Otherwise the many property sets during loading would call
		/// Validate on a null _validator.
		/// </summary>
		public RecurrenceViewModel()
		{
			ShowAppointmentData = true;
			// The initial state is a daily recurrence on every weekday, starting today with no
			// end, loaded through the normal setter path.
			Recurrence = new TaskManagementDailyRecurrenceDTO
			{
				AppointmentStart = DateTime.Today,
				AppointmentEnd = null,

				StartTime = DateTime.Today,
				EndTime = null,
				NumberOfRecurrence = null,
				CountOfRecurrence = null,

				EveryWeekday = true,
				DayInterval = null,

				ExecuteDaysBefore = 0,

				ExecuteAfterTime = TimeSpan.Zero,
			};
			_validator = CreateValidator();
			this.PropertyChanged += OnPropertyChanged;
		}

		/// <summary>
		/// Defaults are set for every kind and mode, not only the active one. Switching kinds in
		/// the UI then shows valid starting values, such as interval 1, day 1, month 1 and Monday,
		/// which pass the validation rules.
		/// </summary>
		private void Reset()
		{
			AppointmentStart = DateTime.Today;
			AppointmentEnd = null;

			// Setting the kind and mode flags to true is what clears their siblings; setting the
			// siblings to false here would be ignored.
			DailyRecurrence = true;

			EveryNDays = true;
			NDays = 1;

			NWeeks = 1;

			Monday = false;
			Tuesday = false;
			Wednesday = false;
			Thursday = false;
			Friday = false;
			Saturday = false;
			Sunday = false;

			OnAFixedDateInTheMonth = true;
			FixedDay = 1;
			FixedDayMonth = 1;

			WeekInterval = 1;
			WeekDay = DayOfWeek.Monday;
			WeekdayMonth = 1;

			OnAFixedDateInTheYear = true;
			FixedDayInYear = 1;
			MonthInYear = 1;

			WeekIntervalInYear = 1;
			WeekDayInYear = DayOfWeek.Monday;
			YearlyWeekdayMonth = 1;

			RecurrenceStart = DateTime.Today;
			RecurrenceEnd = null;
			NumberOfRecurrence = null;
			// Clears EndsAtDate and EndsAfterNumber through their backing fields.
			EndsNever = true;

			ExecuteAfterTime = DateTime.Today;
		}

		/// <summary>
		/// Changes to Recurrence and HasErrors are skipped because this handler raises both itself;
		/// without the check, every change would recurse endlessly.
		/// </summary>
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != nameof(Recurrence) && e.PropertyName != nameof(HasErrors))
			{
				// The whole rule set is re-evaluated on every change, because rules depend on
				// several properties, for example NDays together with DailyRecurrence and
				// EveryNDays.
				_validator.Validate();
				RaiseErrorsChanged();
				HasErrors = _validator.HasError;

				// Tells bindings that the packed DTO may differ after any edit.
				RaisePropertyChanged(nameof(Recurrence));
			}
		}

		/// <summary>
		/// Each Condition describes an invalid state and is combined with the kind and mode flags,
		/// so values belonging to modes that are not selected never produce errors.
		/// </summary>
		private Validator CreateValidator()
		{
			var validator = new Validator();
			// Only times of day are compared, so a start of 14:00 and an end of 09:00 on a later
			// date is still reported as an error.
			validator.AddValidationRule(() => AppointmentEnd).Condition(() => AppointmentEnd != null && AppointmentEnd.Value.TimeOfDay < AppointmentStart.TimeOfDay).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_DieEndzeitMussNachDerStartzeitSein);

			validator.AddValidationRule(() => this.NDays).Condition(() => this.DailyRecurrence && this.EveryNDays && this.NDays <= 0).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinTagIntervallEin);

			validator.AddValidationRule(() => this.NWeeks).Condition(() => this.WeeklyRecurrence && this.NWeeks <= 0).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinWochenIntervallEin);

			validator.AddValidationRule(() => this.FixedDay).Condition(() => this.MonthlyRecurrence && this.OnAFixedDateInTheMonth && this.FixedDay <= 0).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinenTagEin);
			validator.AddValidationRule(() => this.FixedDayMonth).Condition(() => this.MonthlyRecurrence && this.OnAFixedDateInTheMonth && this.FixedDayMonth <= 0).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinenMonatEin);

			// The week number must be between 1 and 5, as it is for WeekIntervalInYear below.
			validator.AddValidationRule(() => this.WeekInterval).Condition(() => this.MonthlyRecurrence && this.OnAWeekdayInTheMonth && (this.WeekInterval <= 0 || this.WeekInterval > 5)).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEineWochennummerEin);
			validator.AddValidationRule(() => this.WeekdayMonth).Condition(() => this.MonthlyRecurrence && this.OnAWeekdayInTheMonth && this.WeekdayMonth <= 0).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinenMonatEin);

			validator.AddValidationRule(() => this.FixedDayInYear).Condition(() => this.YearlyRecurrence && this.OnAFixedDateInTheYear && this.FixedDayInYear <= 0).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinenTagEin);
			validator.AddValidationRule(() => this.MonthInYear).Condition(() => this.YearlyRecurrence && this.OnAFixedDateInTheYear && (this.MonthInYear <= 0 || this.MonthInYear > 12)).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinenMonatEin);

			validator.AddValidationRule(() => this.WeekIntervalInYear).Condition(() => this.YearlyRecurrence && this.OnAWeekdayInTheYear && (this.WeekIntervalInYear <= 0 || this.WeekIntervalInYear > 5)).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEineWochennummerEin);
			validator.AddValidationRule(() => this.YearlyWeekdayMonth).Condition(() => this.YearlyRecurrence && this.OnAWeekdayInTheYear && (this.YearlyWeekdayMonth <= 0 || this.YearlyWeekdayMonth > 12)).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinenMonatEin);

			// Two rules share RecurrenceEnd: a missing date, and a date earlier than
			// RecurrenceStart; the second applies only once a date is present.
			validator.AddValidationRule(() => this.RecurrenceEnd).Condition(() => this.EndsAtDate && this.RecurrenceEnd == null).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinEndatumEin);
			validator.AddValidationRule(() => this.RecurrenceEnd).Condition(() => this.EndsAtDate && this.RecurrenceEnd != null && this.RecurrenceEnd.Value < this.RecurrenceStart).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_DasEnddatumMussNachDemStartdatumSein);

			// As with RecurrenceEnd, the null check and the check that the count is at least 1 are
			// separate rules on NumberOfRecurrence.
			validator.AddValidationRule(() => this.NumberOfRecurrence).Condition(() => this.EndsAfterNumber && this.NumberOfRecurrence == null).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_GebenSieEinWieOft);
			validator.AddValidationRule(() => this.NumberOfRecurrence).Condition(() => this.EndsAfterNumber && this.NumberOfRecurrence != null && this.NumberOfRecurrence <= 0).Message(LocalizedStrings.RecurrenceViewModel_CreateValidator_DieAnzahlMussMindestens1Sein);

			return validator;
		}

		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

		/// <summary>
		/// Raises ErrorsChanged for every property the validator knows about, not only the one that
		/// changed, so errors that disappear because of a flag change are also refreshed.
		/// </summary>
		private void RaiseErrorsChanged()
		{
			foreach (var propertyName in _validator.GetProperties())
			{
				ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
			}
		}

		IEnumerable INotifyDataErrorInfo.GetErrors(string propertyName)
		{
			return _validator.GetErrors(propertyName);
		}

		/// <summary>
		/// Reads the validator live, whereas the public HasErrors property is the cached, bindable
		/// copy.
		/// </summary>
		bool INotifyDataErrorInfo.HasErrors => _validator.HasError;
	}
}
