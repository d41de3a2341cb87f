/*
 * Holds the editable settings of one monitoring check as bindable properties and copies them to
 * and from a MonCheckDTO. Every property writes through Caliburn's Set, which stores the value and
 * raises a change notification only when the value differs. Data comes in through the
 * type-and-interval constructor or through FromDto, and goes out through ToDto, which builds a new
 * DTO from the current values. Apart from copying, the class has one command, which clears the
 * daily execution time.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DevExpress.Mvvm;
using System;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.General
{
    public class MonCheck : PropertyChangedBase
    {
        private string _checkInput;
        private MonCheckType _checkType;

        private int _i3D;
        private MonCheckInterval _interval;
        private string _name;
        private string _selfHealingInput;
        private bool _isTemplate;
        private int? _timeoutMinutes;
        private DateTime? _dailyExecutionTime;
        private bool _rescheduleForThisDayIfDeviceOffline;
        private bool _filterErrorMessageForBlacklistedErrors;

        /// <summary>
        /// Sets only the check type and interval; every other property keeps its field default, so
        /// the name and both input strings start as null and the flags start as false.
        /// </summary>
        public MonCheck(MonCheckType checkType, MonCheckInterval interval)
        {
            CheckType = checkType;
            Interval = interval;
            ClearSelectedDailyExecutionTimeCommand = new DelegateCommand(ClearSelectedDailyExecutionTime);
        }

        /// <summary>
        /// FromDto runs before the command is created and assigns through the setters, so each
        /// copied value raises a notification; a null dto throws on its first member access.
        /// </summary>
        public MonCheck(MonCheckDTO dto)
        {
            FromDto(dto);
            ClearSelectedDailyExecutionTimeCommand = new DelegateCommand(ClearSelectedDailyExecutionTime);
        }

        public int I3D
        {
            get => _i3D;
            set => Set(ref _i3D, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public MonCheckInterval Interval
        {
            get => _interval;
            set => Set(ref _interval, value);
        }

        public MonCheckType CheckType
        {
            get => _checkType;
            set => Set(ref _checkType, value);
        }

        public string CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        public string SelfHealingInput
        {
            get => _selfHealingInput;
            set => Set(ref _selfHealingInput, value);
        }

        public bool IsTemplate
        {
            get => _isTemplate;
            set => Set(ref _isTemplate, value);
        }

        public int? TimeoutMinutes
        {
            get => _timeoutMinutes;
            set => Set(ref _timeoutMinutes, value);
        }

        public DateTime? DailyExecutionTime
        {
            get => _dailyExecutionTime;
            set => Set(ref _dailyExecutionTime, value);
        }

        public bool RescheduleForThisDayIfDeviceOffline
        {
            get => _rescheduleForThisDayIfDeviceOffline;
            set => Set(ref _rescheduleForThisDayIfDeviceOffline, value);
        }
        public ICommand ClearSelectedDailyExecutionTimeCommand { get; set; }

        public bool FilterErrorMessageForBlacklistedErrors
        {
            get => _filterErrorMessageForBlacklistedErrors;
            set => Set(ref _filterErrorMessageForBlacklistedErrors, value);
        }

        /// <summary>
        /// Builds a new DTO on every call from the eleven current property values, so later edits
        /// to this object do not reach a DTO already returned.
        /// </summary>
        public MonCheckDTO ToDto() => new MonCheckDTO
        {
            I3D = I3D,
            Name = Name,
            Interval = Interval,
            CheckType = CheckType,
            CheckInput = CheckInput,
            SelfHealingInput = SelfHealingInput,
            IsTemplate = IsTemplate,
            TimeoutMinutes = TimeoutMinutes,
            DailyExecutionTime = DailyExecutionTime,
            RescheduleForThisDayIfDeviceOffline = RescheduleForThisDayIfDeviceOffline,
            FilterErrorMessageForBlacklistedErrors = FilterErrorMessageForBlacklistedErrors
        };

        /// <summary>
        /// Copies the same eleven members that ToDto writes, so a ToDto followed by FromDto gives
        /// back equal values; the command is left as it is.
        /// </summary>
        public void FromDto(MonCheckDTO dto)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            Interval = dto.Interval;

            CheckType = dto.CheckType;

            CheckInput = dto.CheckInput;
            SelfHealingInput = dto.SelfHealingInput;
            IsTemplate = dto.IsTemplate;
            TimeoutMinutes = dto.TimeoutMinutes;
            FilterErrorMessageForBlacklistedErrors = dto.FilterErrorMessageForBlacklistedErrors;
            DailyExecutionTime = dto.DailyExecutionTime;
            RescheduleForThisDayIfDeviceOffline = dto.RescheduleForThisDayIfDeviceOffline;
        }

        /// <summary>
        /// Goes through the property setter so bound views see the cleared time; if the time is
        /// already null, Set reports no change and raises nothing.
        /// </summary>
        private void ClearSelectedDailyExecutionTime() => DailyExecutionTime = null;
    }
}
