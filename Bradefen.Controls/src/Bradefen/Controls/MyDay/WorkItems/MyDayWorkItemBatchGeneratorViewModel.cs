/*
 * Backs a dialog that creates one work item per day over a date range, all sharing a daily start
 * time, end time, break, caption and type, and sends them as one batch request. Property setters
 * mark HasChanges and recompute the derived DaysInRange and TimeSum, which CanAccept checks before
 * saving. Accept runs Save, which asks the user to confirm a summary and then calls the connector;
 * RequestClose is raised with true only after a save has cleared HasChanges. CanClose guards
 * closing while changes are unsaved, and the shortcut commands reset the date range or the daily
 * hours from the time settings and the calendar helpers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.Helper;
using Bradefen.Core.Extensions;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.MyDay.Converters;
using Bradefen.Controls.MyDay.Interfaces;
using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;
using Bradefen.Interfaces.MyDay;
using TaldaLia.Bradefen.WebServices.RestRequests;

namespace Bradefen.Controls.MyDay.WorkItems
{
    public class MyDayWorkItemBatchGeneratorViewModel : BindableBase, IRequestCloseDialog, IGuardCloseDialog
    {
        #region Datafields

        private readonly IMyDayConnector _connector;
        private readonly IMyDayDialogManager _dialogManager;
        private readonly EmployeePreviewDTO _employee;

        /// <summary>
        /// Supplies the default work start, end and break, and is kept so the whole-work-day
        /// command can compare against them and restore them.
        /// </summary>
        private readonly MyDayTimeSettingsViewModel _settings;

        private int _daysInrange;


        private DateTime _startDate;
        private DateTime _endDate;
        private bool _includeNonWorkingDays;

        private DateTime _startTime;
        private DateTime _endTime;
        private TimeSpan _breakTime;
        private string _caption;
        private TimeSpan _timeSum;
        private bool _isTimeSumNegative;

        private ObservableCollection<MyDayWorkItemTypeViewModel> _types;
        private MyDayWorkItemTypeViewModel _selectedType;

        #endregion

        #region Properties

        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                // Only a real change marks the dialog as edited, but the day count is recomputed
                // on every assignment.
                if (SetProperty(ref _startDate, value, () => StartDate))
                {
                    HasChanges = true;
                }

                UpdateDaysInRange();
            }
        }

        public DateTime EndDate
        {
            get => _endDate;
            set
            {
                if (SetProperty(ref _endDate, value, () => EndDate))
                {
                    HasChanges = true;
                }

                UpdateDaysInRange();
            }
        }

        public bool IncludeNonWorkingDays
        {
            get => _includeNonWorkingDays;
            set
            {
                if (SetProperty(ref _includeNonWorkingDays, value, () => IncludeNonWorkingDays))
                {
                    HasChanges = true;
                }

                UpdateDaysInRange();
            }
        }

        public int DaysInRange
        {
            get => _daysInrange;
            set => SetProperty(ref _daysInrange, value, () => DaysInRange);
        }

        /// <summary>
        /// Counts either all calendar days or only work days between the two dates, then negates
        /// the count when the range runs backwards. For example, a helper count of 3 with EndDate
        /// before StartDate gives -3, which CanAccept rejects because it needs at least one day.
        /// </summary>
        public void UpdateDaysInRange()
        {
            if (IncludeNonWorkingDays)
            {
                DaysInRange = DateTimeHelper.GetDaysInRange(StartDate, EndDate).Count;
            }
            else
            {
                DaysInRange = DateTimeHelper.GetWorkDaysInRange(StartDate, EndDate).Count;
            }

            if (EndDate < StartDate)
            {
                DaysInRange *= -1;
            }
        }

        public DateTime StartTime
        {
            get => _startTime;
            set
            {
                if (SetProperty(ref _startTime, value, () => StartTime))
                {
                    HasChanges = true;
                }

                UpdateTimeSum();
            }
        }

        public DateTime EndTime
        {
            get => _endTime;
            set
            {
                if (SetProperty(ref _endTime, value, () => EndTime))
                {
                    HasChanges = true;
                }

                UpdateTimeSum();
            }
        }

        public TimeSpan BreakTime
        {
            get => _breakTime;
            set
            {
                // A negative break is ignored silently, so the field, HasChanges and TimeSum all
                // stay as they were.
                if (value < TimeSpan.Zero)
                {
                    return;
                }

                if (SetProperty(ref _breakTime, value, () => BreakTime))
                {
                    HasChanges = true;
                }

                UpdateTimeSum();
            }
        }

        public string Caption
        {
            get => _caption;
            set
            {
                if (SetProperty(ref _caption, value, () => Caption))
                {
                    HasChanges = true;
                }
            }
        }

        public TimeSpan TimeSum
        {
            get => _timeSum;
            set => SetProperty(ref _timeSum, value, () => TimeSum);
        }

        public bool IsTimeSumNegative
        {
            get => _isTimeSumNegative;
            set => SetProperty(ref _isTimeSumNegative, value, () => IsTimeSumNegative);
        }

        /// <summary>
        /// Net daily time is end minus start minus break. For example, 08:00 to 16:30 with a 0:30
        /// break gives 8:00, while 10:00 to 09:00 gives a negative sum that sets the flag and
        /// blocks CanAccept.
        /// </summary>
        private void UpdateTimeSum()
        {
            TimeSum = EndTime - StartTime - BreakTime;
            IsTimeSumNegative = TimeSum < TimeSpan.Zero;
        }

        public ObservableCollection<MyDayWorkItemTypeViewModel> Types
        {
            get => _types;
            set => SetProperty(ref _types, value, () => Types);
        }

        /// <summary>
        /// The caption follows the type only while it has not been customised. It is overwritten
        /// when there was no previous type text or when the caption still equals the previous
        /// type's text; a caption the user edited is kept. Selecting null leaves the caption alone.
        /// </summary>
        public MyDayWorkItemTypeViewModel SelectedType
        {
            get => _selectedType;
            set
            {
                var previousDisplayText = SelectedType?.DisplayText;
                SetProperty(ref _selectedType, value, () => SelectedType);
                if (value == null)
                {
                    return;
                }

                if (!string.Equals(previousDisplayText, Caption) && !string.IsNullOrWhiteSpace(previousDisplayText))
                {
                    return;
                }

                Caption = value.DisplayText;
            }
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// The initial values go through the property setters, so they mark HasChanges wherever
        /// they differ from the field defaults and compute DaysInRange and TimeSum on the way.
        /// StartTime and EndTime are placed on the selected date.
        /// </summary>
        public MyDayWorkItemBatchGeneratorViewModel(IMyDayConnector connector, IMyDayDialogManager dialogManager, EmployeePreviewDTO employee, MyDayTimeSettingsViewModel settings, MyDayWorkItemType type, DateTime selectedDate)
        {
            _connector = connector;
            _dialogManager = dialogManager;
            _employee = employee;
            _settings = settings;


            //commands
            AcceptCommand = new AsyncCommand(Accept, CanAccept);
            CloseCommand = new DelegateCommand(Close);
            WholeWorkDayCommand = new DelegateCommand(WholeWorkDay, CanWholeWorkDay);
            WholeDayCommand = new DelegateCommand(WholeDay, CanWholeDay);
            WholeWeekCommand = new AsyncCommand(WholeWeek, CanWholeWeek);
            WholeMonthCommand = new AsyncCommand(WholeMonth, CanWholeMonth);

            StartDate = selectedDate.Date;
            EndDate = selectedDate.Date;

            StartTime = selectedDate.Date.Add(settings.WorkTimeStart);
            EndTime = selectedDate.Date.Add(settings.WorkTimeEnd);
            BreakTime = settings.BreakDuration;

            // Offers every work item type except Break and CrmAssignment, sorted by display text.
            Types = new  ObservableCollection<MyDayWorkItemTypeViewModel>((from MyDayWorkItemType f in Enum.GetValues(typeof(MyDayWorkItemType)) where f != MyDayWorkItemType.Break && f != MyDayWorkItemType.CrmAssignment select new MyDayWorkItemTypeViewModel(f)).OrderBy(k => k.DisplayText));
            // First throws if the passed type is one of the excluded ones. Because no type was
            // selected before, this assignment also fills Caption.
            SelectedType = Types.First(k => k.Type == type);
        }
       
        #endregion

        #region Methods

        #region General

        /// <summary>
        /// With no changes the dialog closes at once. If the changes cannot be saved, only the
        /// first button (index 0) allows discarding them. Otherwise indexes 0, 1 and 2 mean: save
        /// and stay open until the save closes the dialog, close without saving, or stay open. Any
        /// other result allows closing.
        /// </summary>
        public bool CanClose()
        {
            if (!HasChanges)
            {
                return true;
            }

            if (!CanAccept())
            {
                var messageResult = _dialogManager.ShowMessageBox("Ungespeicherte Änderungen", "Sie haben ungespeicherte Änderungen, aber diese können im aktuellen Zustand nicht gespeichert werden.", "Ohne Speichern schließen", "Abbrechen").Result;

                return messageResult == 0;
            }

            int result = _dialogManager.ShowMessageBox("Ungespeicherte Änderungen", "Sie haben ungespeicherte Änderungen, sollen diese gespeichert werden?", MessageBoxButton.YesNoCancel).Result;

            switch (result)
            {
                case 0:
                    // The dialog stays open while saving and closes itself once the save completed.
                    _ = Accept();
                    return false;
                case 1:
                    return true;
                case 2:
                    return false;
            }

            return true;
        }

        #endregion

        #region RibbonCommands

        public AsyncCommand AcceptCommand { get; }

        public DelegateCommand CloseCommand { get; }

        #endregion

        #region DateRelative
        public DelegateCommand WholeWorkDayCommand { get; }

        public DelegateCommand WholeDayCommand { get; }

        public AsyncCommand WholeWeekCommand { get; }

        public AsyncCommand WholeMonthCommand { get; }
        #endregion
        #endregion


        #region Commands

        #region General
        public event EventHandler<bool> RequestClose;

        /// <summary>
        /// Raises RequestClose with false, as opposed to the true that Accept passes after a
        /// completed save.
        /// </summary>
        private void Close()
        {
            RequestClose?.Invoke(this, false);
        }
        #endregion

        #region RibbonCommands
        /// <summary>
        /// Requires a non-negative net time, a non-blank caption and at least one day in range, and
        /// even then enables saving only when something changed.
        /// </summary>
        private bool CanAccept()
        {
            if (IsTimeSumNegative || string.IsNullOrWhiteSpace(Caption) || DaysInRange < 1)
            {
                return false;
            }

            return HasChanges;
        }

        private async Task Accept()
        {
            await Save();

            // RequestClose is raised only when Save completed; a cancelled confirmation keeps the
            // dialog open.
            if (HasChanges)
            {
                return;
            }

            RequestClose?.Invoke(this, true);
        }

        public bool HasChanges { get; set; }

        /// <summary>
        /// Rebuilds the same day list that DaysInRange counted and composes a confirmation text
        /// with the count and type. The employee is named only when they differ from the logged-in
        /// user.
        /// </summary>
        private async Task Save()
        {
            if (!CanAccept())
            {
                return;
            }

            IList<DateTime> relevantDays = IncludeNonWorkingDays ? DateTimeHelper.GetDaysInRange(StartDate, EndDate) : DateTimeHelper.GetWorkDaysInRange(StartDate, EndDate);

            var builder = new System.Text.StringBuilder();
            builder.Append("Es ");
            builder.Append(relevantDays.Count == 1 ? "wird 1 Termin " : $"werden {relevantDays.Count} Termine ");
            builder.Append($"vom Typ '{new MyDayWorkItemTypeToTextConverter().Convert(SelectedType.Type, null, null, null)}'");

            var loggedInUserResponse = await _connector.GetLoggedInUser();
            var loggedInUser = loggedInUserResponse.Result.First();

            if (_employee.I3D != loggedInUser.I3D)
            {
                builder.Append(" bei Mitarbeiter '" + _employee.DisplayText + "'");
            }

            builder.Append(" angelegt.");


            var confirmResult = await _dialogManager.ShowMessageBox("Termine anlegen?", builder.ToString(), MessageBoxButton.OKCancel);

            // Index 1 is Cancel. Returning here leaves HasChanges set, so Accept keeps the dialog
            // open; HasChanges is cleared only after SaveWorkItemBatch completes.
            if (confirmResult == 1)
            {
                return;
            }

            var request = new SaveMyDayWorkItemBatchRequest
            {
                Caption = Caption,
                DailyBreakTime = BreakTime,
                DailyStartTime = StartTime,
                DailyEndTime = EndTime,
                Dates = relevantDays.ToList(),
                EmployeeI3D = _employee.I3D,
                Type = SelectedType.Type
            };

            await _connector.SaveWorkItemBatch(request);

            HasChanges = false;
        }

        #endregion

        #region DateRelative

        /// <summary>
        /// Compares only the time of day with the configured work hours, so the date part does not
        /// matter here.
        /// </summary>
        private bool CanWholeWorkDay()
        {
            return StartTime.TimeOfDay != _settings.WorkTimeStart || EndTime.TimeOfDay != _settings.WorkTimeEnd;
        }

        private void WholeWorkDay()
        {
            StartTime = DateTime.Today.Add(_settings.WorkTimeStart);
            EndTime = DateTime.Today.Add(_settings.WorkTimeEnd);
        }

        /// <summary>
        /// Compares full timestamps with today's day bounds, so times lying on another date keep
        /// this command enabled even when the clock times match.
        /// </summary>
        private bool CanWholeDay()
        {
            return StartTime != DateTime.Today.StartOfDay() || EndTime != DateTime.Today.EndOfDay();
        }

        private void WholeDay()
        {
            StartTime = DateTime.Today.StartOfDay();
            EndTime = DateTime.Today.EndOfDay();
        }

        /// <summary>
        /// Disabled only when the range starts on the first of a month and ends on the last day of
        /// EndDate's month, which need not be the same month.
        /// </summary>
        private bool CanWholeMonth()
        {
            if (StartDate.Day == 1)
            {
                if (EndDate.Day == DateTime.DaysInMonth(EndDate.Year, EndDate.Month))
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Moving the start back needs a Yes (index 0), but the end is always extended to the end
        /// of EndDate's month. For example, the 14th to the 20th becomes the 1st to month end after
        /// Yes, or the 14th to month end after No.
        /// </summary>
        private async Task WholeMonth()
        {
            if (StartDate.Day != 1)
            {
                string question = "Der Monatsanfang liegt in der Vergangenheit, soll das Startdatum trotzdem zurückverlegt werden?";
                int questionResult = await _dialogManager.ShowMessageBox("Startdatum", question, MessageBoxButton.YesNo);

                if (questionResult == 0)
                {
                    StartDate = DateTimeHelper.GetFirstDayOfMonth(StartDate);
                }
            }

            EndDate = DateTimeHelper.GetLastDayOfMonth(EndDate);
        }

        /// <summary>
        /// Disabled only when the range starts on a Monday and ends on the last day of that same
        /// week.
        /// </summary>
        private bool CanWholeWeek()
        {
            if (StartDate.DayOfWeek == DayOfWeek.Monday)
            {
                if (EndDate.Date == DateTimeHelper.GetLastDayOfWeek(StartDate))
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Unlike WholeMonth, the new end is derived from the possibly moved StartDate rather than
        /// from EndDate, and it uses the work week when non-working days are excluded.
        /// </summary>
        private async Task WholeWeek()
        {
            if (StartDate.DayOfWeek != DayOfWeek.Monday)
            {
                string question = "Der Wochenanfang liegt in der Vergangenheit, soll das Startdatum trotzdem zurückverlegt werden?";
                int questionResult = await _dialogManager.ShowMessageBox("Startdatum", question, MessageBoxButton.YesNo);

                if (questionResult == 0)
                {
                    StartDate = DateTimeHelper.GetFirstDayOfWeek(StartDate);
                }
            }

            if (IncludeNonWorkingDays)
            {
                EndDate = DateTimeHelper.GetLastDayOfWeek(StartDate);
            }
            else
            {
                EndDate = DateTimeHelper.GetLastDayOfWorkWeek(StartDate);
            }
        }
        #endregion

        #endregion
    }
}
