/*
 * Backs the schedule editing dialog, turning the stored ScheduleConfig fields into separate UI
 * values and back. Selecting a frequency type calls GetUiValuesToBind, which decodes SecondsPast,
 * Offset and the time sub-configs into Hour, Minute, dates and similar values. OkAction encodes
 * them again through CalculateSecondsPast, stores the type and hands the config to the return
 * callback. The config object is edited in place: FromTime, ToTime, HourWeekly, MinuteWeekly and
 * Offset write into it from their setters at once, while Hour, Minute, DayOfMonth and SelectedDate
 * reach it only on Ok. Cancel closes without calling the callback and reverts nothing.
 */
using System;
using CometBackupApi.Models.Comet.UserProfile;
using Caliburn.Micro;
using System.Windows.Input;
using DevExpress.Mvvm;
using Bradefen.Core.Extensions;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Schedule
{
    public sealed class ScheduleViewModel : Screen
    {
        /// <summary>
        /// Called with the edited config on Ok only; it may be null, since the call is
        /// null-conditional.
        /// </summary>
        private readonly Action<ScheduleConfig> _configReturnAction;
        private FrequencyTypeEnum _selectedFrequencyType;
        private int _hour;
        private int _minute;
        private DateTime _fromTime;
        private DateTime _toTime;
        private int _hourWeekly;
        private int _minuteWeekly;
        private int _dayOfMonth;
        private DateTime _selectedDate;
        private int _offset;

        public ScheduleViewModel(ScheduleConfig config, Action<ScheduleConfig> configReturnAction)
        {
            _configReturnAction = configReturnAction;
            // Must be assigned before SelectedFrequencyType, whose setter reads and writes
            // ScheduleConfig.
            ScheduleConfig = config;
            SelectedFrequencyType = (FrequencyTypeEnum)(config.FrequencyType);
            DisplayName = LocalizedStrings.ScheduleViewModel_TimeSettings;
            InitCommands();
        }

        public ScheduleViewModel(Action<ScheduleConfig> configReturnAction)
        {
            _configReturnAction = configReturnAction;
            // New schedules start as Hours with SecondsPast 0, which the Hours decoding shows as
            // 00:00.
            ScheduleConfig = new ScheduleConfig { FrequencyType = (int)FrequencyTypeEnum.Hours };
            SelectedFrequencyType = (FrequencyTypeEnum)ScheduleConfig.FrequencyType;
            InitCommands();
        }

        private void InitCommands()
        {
            OkCommand = new DelegateCommand(OkAction);

            CancelCommand = new DelegateCommand(CancelAction);
        }

        private void CancelAction()
        {
            TryCloseAsync(true);
        }

        private void OkAction()
        {
            // Encoding runs before the callback so the receiver sees a SecondsPast that matches
            // the current UI values.
            CalculateSecondsPast();
            ScheduleConfig.FrequencyType = (int)SelectedFrequencyType;

            _configReturnAction?.Invoke(ScheduleConfig);
            NotifyOfPropertyChange(nameof(Hour));
            NotifyOfPropertyChange(nameof(Minute));
            TryCloseAsync(true);
        }

        public FrequencyTypeEnum SelectedFrequencyType
        {
            get => _selectedFrequencyType;
            set
            {
                _selectedFrequencyType = value;

                // Setting the type raises no change notification itself; the view learns the new
                // values through the property setters that GetUiValuesToBind calls.
                ScheduleConfig.Placeholder = _selectedFrequencyType == FrequencyTypeEnum.Weekly;

                GetUiValuesToBind();
            }
        }

        private void GetUiValuesToBind()
        {
            // The sub-configs are created first because the Weekly branch and the FromTime,
            // ToTime, HourWeekly and MinuteWeekly setters dereference them.
            ScheduleConfig.DaysSelect ??= new DaysOfWeekConfig();
            ScheduleConfig.FromTime ??= new HourSchedConfig();
            ScheduleConfig.ToTime ??= new HourSchedConfig();

            switch (_selectedFrequencyType)
            {
                case FrequencyTypeEnum.Daily:
                    // Daily stores an absolute Unix timestamp; a zero value is replaced by today's
                    // midnight and written to the config.
                    if (ScheduleConfig.SecondsPast == 0)
                    {
                        ScheduleConfig.SecondsPast = (int)DateTime.Today.DateTimeToUnixTimeStamp();
                    }

                    var dayly = ScheduleConfig.SecondsPast.UnixTimeStampToDateTime();
                    SelectedDate = dayly.Date;
                    Hour = dayly.Hour;
                    Minute = dayly.Minute;
                    break;
                case FrequencyTypeEnum.Hours:
                    var hours = DateTime.Today.AddSeconds(ScheduleConfig.SecondsPast);
                    Hour = hours.Hour;
                    Minute = hours.Minute;
                    break;
                case FrequencyTypeEnum.Minutes:
                    // The interval is in whole minutes, so 90 seconds shows as 1 and Ok writes 60
                    // back.
                    Minute = (int)ScheduleConfig.SecondsPast / 60;
                    FromTime = DateTime.Today.AddHours(ScheduleConfig.FromTime?.Hour ?? 0).AddMinutes(ScheduleConfig.FromTime?.Minutes ?? 0);
                    ToTime = DateTime.Today.AddHours(ScheduleConfig.ToTime?.Hour ?? 0).AddMinutes(ScheduleConfig.ToTime?.Minutes ?? 0);
                    break;
                case FrequencyTypeEnum.Weekly:
                    HourWeekly = ScheduleConfig.FromTime.Hour;
                    MinuteWeekly = ScheduleConfig.FromTime.Minutes;
                    break;
                case FrequencyTypeEnum.Monthly:
                    CalculateDayOfMonths();
                    break;
                case FrequencyTypeEnum.RunContinuously:
                    // The Offset setter writes the value back times 60, so a stored 90 seconds
                    // becomes 60 as soon as this runs.
                    Offset = ScheduleConfig.Offset / 60;
                    Minute = (int)ScheduleConfig.SecondsPast / 60;
                    break;
                case FrequencyTypeEnum.Custom:
                    break;
                default:
                    // Thrown from the setter, and so from the constructor, for any value outside
                    // the enum.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Decodes SecondsPast as an offset from the first of the current month, so 180900 gives
        /// day 3 at 02:15; this is the inverse of the Monthly encoding.
        /// </summary>
        private void CalculateDayOfMonths()
        {
            var now = DateTime.Now;
            var today = new DateTime(now.Year, now.Month, 1);
            var onTime = today.AddSeconds(ScheduleConfig.SecondsPast);
            DayOfMonth = onTime.Day;
            Hour = onTime.Hour;
            Minute = onTime.Minute;
        }

        private void CalculateFromTime()
        {
            // MinValue is the field's default before any time was bound, so nothing is copied
            // then; otherwise only hour and minute are copied and the date part is dropped.
            if (_fromTime == DateTime.MinValue)
            {
                return;
            }

            ScheduleConfig.FromTime.Hour = _fromTime.Hour;
            ScheduleConfig.FromTime.Minutes = _fromTime.Minute;
        }

        private void CalculateToTime()
        {
            if (_toTime == DateTime.MinValue)
            {
                return;
            }

            ScheduleConfig.ToTime.Hour = _toTime.Hour;
            ScheduleConfig.ToTime.Minutes = _toTime.Minute;
        }

        private void CalculateSecondsPast()
        {
            // Weekly and Custom are not handled, so their SecondsPast stays as it was; the weekly
            // time already lives in FromTime through the setters.
            switch (_selectedFrequencyType)
            {
                case FrequencyTypeEnum.Hours:
                    ScheduleConfig.SecondsPast = _hour * 60 * 60 + _minute * 60;
                    break;
                case FrequencyTypeEnum.Minutes:
                    ScheduleConfig.SecondsPast = _minute * 60;
                    break;
                case FrequencyTypeEnum.Monthly:
                    // Days are counted from the first, so day 3 at 02:15 gives 2*86400 + 2*3600 +
                    // 15*60 = 180900.
                    ScheduleConfig.SecondsPast = _hour * 60 * 60 + _minute * 60 + (_dayOfMonth - 1) * 24 * 60 * 60;
                    break;
                case FrequencyTypeEnum.Daily:
                    // The selected date's timestamp plus the time of day, the inverse of the Daily
                    // decoding.
                    ScheduleConfig.SecondsPast = (int)_selectedDate.DateTimeToUnixTimeStamp() + _hour * 60 * 60 + _minute * 60;
                    break;
                case FrequencyTypeEnum.RunContinuously:
                    ScheduleConfig.SecondsPast = _minute * 60;
                    break;
            }
        }

        public ScheduleConfig ScheduleConfig { get; set; }

        public int Hour
        {
            get => _hour;
            set => Set(ref _hour, value);
        }

        public int HourWeekly
        {
            get => _hourWeekly;
            set
            {
                Set(ref _hourWeekly, value);
                ScheduleConfig.FromTime.Hour = _hourWeekly;
            }
        }

        public int MinuteWeekly
        {
            get => _minuteWeekly;
            set
            {
                Set(ref _minuteWeekly, value);
                ScheduleConfig.FromTime.Minutes = _minuteWeekly;
            }
        }

        public int Minute
        {
            get => _minute;
            set => Set(ref _minute, value);
        }

        public DateTime FromTime
        {
            get => _fromTime;
            set
            {
                Set(ref _fromTime, value);
                CalculateFromTime();
            }
        }

        public int Offset
        {
            get => _offset;
            set
            {
                Set(ref _offset, value);
                ScheduleConfig.Offset = _offset * 60;
            }
        }

        public int DayOfMonth
        {
            get => _dayOfMonth;
            set => Set(ref _dayOfMonth, value);
        }

        public DateTime SelectedDate
        {
            get => _selectedDate;
            set => Set(ref _selectedDate, value);
        }

        public DateTime ToTime
        {
            get => _toTime;
            set
            {
                Set(ref _toTime, value);
                CalculateToTime();
            }
        }

        public ICommand OkCommand { get; set; }
        public ICommand CancelCommand { get; set; }
    }
}
