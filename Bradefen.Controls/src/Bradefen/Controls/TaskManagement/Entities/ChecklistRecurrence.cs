/*
 * Holds one checklist recurrence rule as a bindable model. It has a start date, a buffer in
 * minutes, an end condition (open-ended, after a count, or until a date) and a daily, weekly,
 * monthly or yearly cycle, each with its own fields. Both constructors build the enum label tables
 * and the defaults first, and the DTO constructor then overwrites only the fields that belong to
 * the DTO's end and cycle options. ToDto reverses this and writes only the active branch, so
 * fields of inactive branches keep their defaults on read and are not written on save. Every
 * property change also raises a notification for RecurrenceToString, so a bound label follows each
 * edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.ChecklistArea;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using DevExpress.Mvvm;
using DevExpress.Office;

namespace Bradefen.Controls.TaskManagement.Entities
{
    /// <summary>
    /// Two properties, MonthlySeed1 and MonthlySeed2, map to the single DTO MonthlySeed.
    /// MonthlyOption decides which one is read or written, which lets the UI keep a separate
    /// interval for each monthly mode while the user switches between them.
    /// </summary>
    public class ChecklistRecurrence : BindableBase, ICloneable<ChecklistRecurrence>
    {
        private ChecklistRecurrenceCycleOption _cycleOption;
        private ChecklistRecurrenceMonthlyOption _monthlyOption;
        private int? _monthlyDayFromMonth;
        /// <summary>
        /// Interval for the Day monthly mode; _monthlySeed2 on the last field line is the interval
        /// for the Seed mode.
        /// </summary>
        private int? _monthlySeed1;
        private ChecklistRecurrenceDaySeedOption? _monthlyDaySeedOption;
        private RecurrenceDayOption? _monthlyDayOption;
        private ChecklistRecurrenceYearlyOption? _yearlyOption;
        private int? _yearlySeed;
        private int? _yearlyDayFromMonth;
        private Month? _yearlyMonth;
        private ChecklistRecurrenceDaySeedOption? _yearlyDaySeedOption;
        private RecurrenceDayOption? _yearlyDayOption;
        private int? _weeklySeed;
        private int? _dailySeed;
        private ChecklistRecurrenceDailyOption? _dailyOption;
        private int? _defaultChecklistI3D;
        private int _status;
        private DateTime? _endDate;
        private int? _endAfterAmountCreatedChecklists;
        private ChecklistRecurrenceEndDateOption _endDateOption;
        private DateTime _startDate;
        private int _bufferInMinutes;
        private int _i3D;
        /// <summary>
        /// Lookup tables from enum value to display text, used as item sources. Clone shares these
        /// instances by reference.
        /// </summary>
        private Dictionary<Month, string> _months;
        private Dictionary<ChecklistRecurrenceDaySeedOption, string> _daySeedOptions;
        private Dictionary<RecurrenceDayOption, string> _dayOptions;
        private bool _monday;
        private bool _tuesday;
        private bool _sunday;
        private bool _saturday;
        private bool _friday;
        private bool _thursday;
        private bool _wednesday;
        private int? _monthlySeed2;

        public ChecklistRecurrence(RBChecklistRecurrenceDTO checklistDto)
        {
            // Tables and defaults come first, so a null DTO, or a DTO whose options skip some
            // branches, still leaves every field with a usable value.
            InitializeEnumLists();
            Initialize();
            MapFromDto(checklistDto);
            // The handler is attached only after mapping, so the setters above do not relay
            // RecurrenceToString notifications during construction.
            this.PropertyChanged += OnPropertyChanged;
        }

        public ChecklistRecurrence()
        {
            InitializeEnumLists();
            Initialize();
            this.PropertyChanged += OnPropertyChanged;
        }

        public Dictionary<Month, string> Months
        {
            get => _months;
            set => SetProperty(ref _months, value);
        }

        public Dictionary<ChecklistRecurrenceDaySeedOption, string> DaySeedOptions
        {
            get => _daySeedOptions;
            set => SetProperty(ref _daySeedOptions, value);
        }

        public Dictionary<RecurrenceDayOption, string> DayOptions
        {
            get => _dayOptions;
            set => SetProperty(ref _dayOptions, value);
        }

        /// <summary>
        /// Has no backing field and raises no notification itself; OnPropertyChanged raises its
        /// change whenever any other property changes.
        /// </summary>
        public string RecurrenceToString => ToString();

        public int I3D
        {
            get => _i3D;
            set => SetProperty(ref _i3D, value);
        }

        public int BufferInMinutes
        {
            get => _bufferInMinutes;
            set => SetProperty(ref _bufferInMinutes, value);
        }

        public DateTime StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        public ChecklistRecurrenceEndDateOption EndDateOption
        {
            get => _endDateOption;
            // Clears the value that belongs to the other end options. This runs even when the
            // value is unchanged, because the switch does not check SetProperty's result. Example:
            // with UntilDate and a count of 5 still stored, setting UntilDate again resets the
            // count to 0. RunningUntil only nulls EndDate and leaves the count as it was.
            set
            {
                SetProperty(ref _endDateOption, value);

                switch (this.EndDateOption)
                {
                    case ChecklistRecurrenceEndDateOption.RunningUntil:
                        this.EndDate = null;
                        break;
                    case ChecklistRecurrenceEndDateOption.AmountOfChecklists:
                        this.EndDate = null;
                        break;
                    case ChecklistRecurrenceEndDateOption.UntilDate:
                        this.EndAfterAmountCreatedChecklists = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Number of checklists to create before the recurrence ends. It only counts when
        /// EndDateOption is AmountOfChecklists, and it is reset to 0 when UntilDate is chosen.
        /// </summary>
        public int? EndAfterAmountCreatedChecklists
        {
            get => _endAfterAmountCreatedChecklists;
            set => SetProperty(ref _endAfterAmountCreatedChecklists, value);
        }

        /// <summary>
        /// Last date of the recurrence. It only counts with UntilDate and is nulled by the other
        /// two end options.
        /// </summary>
        public DateTime? EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value);
        }

        public ChecklistRecurrenceCycleOption CycleOption
        {
            get => _cycleOption;
            set => SetProperty(ref _cycleOption, value);
        }

        public int Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }

        public int? DefaultChecklistI3D
        {
            get => _defaultChecklistI3D;
            set => SetProperty(ref _defaultChecklistI3D, value);
        }

        public ChecklistRecurrenceDailyOption? DailyOption
        {
            get => _dailyOption;
            set => SetProperty(ref _dailyOption, value);
        }

        public int? DailySeed
        {
            get => _dailySeed;
            set => SetProperty(ref _dailySeed, value);
        }

        public int? WeeklySeed
        {
            get => _weeklySeed;
            set => SetProperty(ref _weeklySeed, value);
        }

        public bool Monday
        {
            get => _monday;
            set => SetProperty(ref _monday, value);
        }

        public bool Tuesday
        {
            get => _tuesday;
            set => SetProperty(ref _tuesday, value);
        }

        public bool Wednesday
        {
            get => _wednesday;
            set => SetProperty(ref _wednesday, value);
        }

        public bool Thursday
        {
            get => _thursday;
            set => SetProperty(ref _thursday, value);
        }

        public bool Friday
        {
            get => _friday;
            set => SetProperty(ref _friday, value);
        }

        public bool Saturday
        {
            get => _saturday;
            set => SetProperty(ref _saturday, value);
        }

        public bool Sunday
        {
            get => _sunday;
            set => SetProperty(ref _sunday, value);
        }

        /// <summary>
        /// Not nullable, unlike the yearly option. It chooses which of the two monthly branches
        /// MapFromDto, ToDto and ToString use.
        /// </summary>
        public ChecklistRecurrenceMonthlyOption MonthlyOption
        {
            get => _monthlyOption;
            set => SetProperty(ref _monthlyOption, value);
        }

        public int? MonthlyDayFromMonth
        {
            get => _monthlyDayFromMonth;
            set => SetProperty(ref _monthlyDayFromMonth, value);
        }

        public int? MonthlySeed1
        {
            get => _monthlySeed1;
            set => SetProperty(ref _monthlySeed1, value);
        }

        public int? MonthlySeed2
        {
            get => _monthlySeed2;
            set => SetProperty(ref _monthlySeed2, value);
        }

        public ChecklistRecurrenceDaySeedOption? MonthlyDaySeedOption
        {
            get => _monthlyDaySeedOption;
            set => SetProperty(ref _monthlyDaySeedOption, value);
        }

        public RecurrenceDayOption? MonthlyDayOption
        {
            get => _monthlyDayOption;
            set => SetProperty(ref _monthlyDayOption, value);
        }

        public ChecklistRecurrenceYearlyOption? YearlyOption
        {
            get => _yearlyOption;
            set => SetProperty(ref _yearlyOption, value);
        }

        public int? YearlySeed
        {
            get => _yearlySeed;
            set => SetProperty(ref _yearlySeed, value);
        }

        public int? YearlyDayFromMonth
        {
            get => _yearlyDayFromMonth;
            set => SetProperty(ref _yearlyDayFromMonth, value);
        }

        public Month? YearlyMonth
        {
            get => _yearlyMonth;
            set => SetProperty(ref _yearlyMonth, value);
        }

        public ChecklistRecurrenceDaySeedOption? YearlyDaySeedOption
        {
            get => _yearlyDaySeedOption;
            set => SetProperty(ref _yearlyDaySeedOption, value);
        }

        public RecurrenceDayOption? YearlyDayOption
        {
            get => _yearlyDayOption;
            set => SetProperty(ref _yearlyDayOption, value);
        }

        /// <summary>
        /// Relays every property change as a change of RecurrenceToString, so a bound label
        /// refreshes without each setter naming it.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Without this guard, raising RecurrenceToString would re-enter this handler and raise
            // it again without end.
            if (propertyChangedEventArgs.PropertyName != nameof(this.RecurrenceToString))
            {
                this.RaisePropertyChanged(() => this.RecurrenceToString);
            }
        }

        /// <summary>
        /// Copies only the fields of the selected end option and cycle branches. Fields of other
        /// branches keep the values from Initialize.
        /// </summary>
        private void MapFromDto(RBChecklistRecurrenceDTO checklistDto)
        {
            // A null DTO leaves the instance exactly as Initialize set it.
            if (checklistDto == null)
            {
                return;
            }

            this.I3D = checklistDto.I3D;
            this.StartDate = checklistDto.StartDateTime;
            this.BufferInMinutes = checklistDto.BufferInMinutes;
            // The setter already clears the other end value, so the switch below only needs to
            // copy the value that is kept.
            this.EndDateOption = checklistDto.EndDateOption;

            switch (this.EndDateOption)
            {
                case ChecklistRecurrenceEndDateOption.AmountOfChecklists:
                    this.EndAfterAmountCreatedChecklists = checklistDto.EndAfterAmountCreatedChecklists;
                    break;
                case ChecklistRecurrenceEndDateOption.UntilDate:
                    this.EndDate = checklistDto.EndDateTime;
                    break;
                // RunningUntil copies neither end value; EndDate stays null and the count keeps
                // its default of 0.
                case ChecklistRecurrenceEndDateOption.RunningUntil:
                default:
                    break;
            }

            this.DefaultChecklistI3D = checklistDto.DefaultChecklistI3D;
            this.Status = checklistDto.Status;
            this.CycleOption = checklistDto.CycleOption;

            switch (this.CycleOption)
            {
                case ChecklistRecurrenceCycleOption.Daily:
                    this.DailyOption = checklistDto.DailyOption;
                    // Only EveryDay carries an interval. For any other daily option, DailySeed
                    // keeps its default of 1.
                    switch (this.DailyOption)
                    {
                        case ChecklistRecurrenceDailyOption.EveryDay:
                            this.DailySeed = checklistDto.DailySeed;
                            break;
                        default:
                            break;
                    }

                    break;

                case ChecklistRecurrenceCycleOption.Weekly:
                    this.WeeklySeed = checklistDto.WeeklySeed;
                    this.Monday = checklistDto.Monday;
                    this.Tuesday = checklistDto.Tuesday;
                    this.Wednesday = checklistDto.Wednesday;
                    this.Thursday = checklistDto.Thursday;
                    this.Friday = checklistDto.Friday;
                    this.Saturday = checklistDto.Saturday;
                    this.Sunday = checklistDto.Sunday;
                    break;

                case ChecklistRecurrenceCycleOption.Monthly:
                    // A null DTO MonthlyOption becomes the enum's default value, so the switch
                    // below always sees a concrete option.
                    this.MonthlyOption = checklistDto.MonthlyOption.GetValueOrDefault();
                    switch (this.MonthlyOption)
                    {
                        case ChecklistRecurrenceMonthlyOption.Day:
                            this.MonthlyDayFromMonth = checklistDto.MonthlyDayFromMonth;
                            // The DTO has one MonthlySeed; in Day mode it goes into MonthlySeed1
                            // and MonthlySeed2 keeps its default of 1.
                            this.MonthlySeed1 = checklistDto.MonthlySeed;
                            break;
                        case ChecklistRecurrenceMonthlyOption.Seed:
                            this.MonthlyDaySeedOption = checklistDto.MonthlyDaySeedOption;
                            // Converts between the DTO's day-option enum and RecurrenceDayOption
                            // by underlying value, and keeps a null as null.
                            this.MonthlyDayOption = checklistDto.MonthlyDayOption.HasValue ? (RecurrenceDayOption)checklistDto.MonthlyDayOption.GetValueOrDefault() : default(RecurrenceDayOption?);
                            // In Seed mode the same DTO MonthlySeed goes into MonthlySeed2
                            // instead, and MonthlySeed1 keeps its default.
                            this.MonthlySeed2 = checklistDto.MonthlySeed;
                            break;
                    }

                    break;

                case ChecklistRecurrenceCycleOption.Yearly:
                    // A null DTO YearlyOption becomes the enum's default value rather than null,
                    // even though the property is nullable.
                    this.YearlyOption = checklistDto.YearlyOption.GetValueOrDefault();
                    switch (this.YearlyOption)
                    {
                        case ChecklistRecurrenceYearlyOption.EverySpecificDayOfEveryMonth:
                            this.YearlyDayFromMonth = checklistDto.YearlyDayFromMonth;
                            // YearlyMonth is read in both yearly branches, because each mode names
                            // a month.
                            this.YearlyMonth = checklistDto.YearlyMonth;
                            break;
                        case ChecklistRecurrenceYearlyOption.EveryDayOfYear:
                            this.YearlyDaySeedOption = checklistDto.YearlyDaySeedOption;
                            this.YearlySeed = checklistDto.YearlySeed;
                            this.YearlyDayOption = checklistDto.YearlyDayOption.HasValue ? (RecurrenceDayOption)checklistDto.YearlyDayOption.GetValueOrDefault() : default(RecurrenceDayOption?);
                            this.YearlyMonth = checklistDto.YearlyMonth;
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Sets defaults for every branch so the UI has sensible values when the user switches
        /// cycle. EndDateOption, CycleOption, I3D, Status and DefaultChecklistI3D are not set here
        /// and keep their type defaults. Every call in this class uses the 30-minute default
        /// buffer.
        /// </summary>
        private void Initialize(int bufferInMinutes = 30)
        {
            // A new rule starts today at midnight, because DateTime.Today has no time part.
            this.StartDate = DateTime.Today;
            this.BufferInMinutes = bufferInMinutes;
            this.EndDate = null;
            this.EndAfterAmountCreatedChecklists = 0;
            this.DailyOption = ChecklistRecurrenceDailyOption.EveryDay;
            this.DailySeed = 1;
            this.WeeklySeed = 1;
            this.MonthlyDayFromMonth = 1;
            this.MonthlySeed1 = 1;
            this.MonthlySeed2 = 1;
            this.MonthlyDaySeedOption = ChecklistRecurrenceDaySeedOption.First;
            this.MonthlyDayOption = RecurrenceDayOption.Day;
            this.YearlyOption = ChecklistRecurrenceYearlyOption.EverySpecificDayOfEveryMonth;
            this.YearlyDayFromMonth = 1;
            this.YearlyMonth = Month.January;
            this.YearlySeed = 1;
            this.YearlyDaySeedOption = ChecklistRecurrenceDaySeedOption.First;
            this.YearlyDayOption = RecurrenceDayOption.Day;
        }

        private void InitializeEnumLists()
        {
            // Builds one entry per enum value, keyed by the value, with the text from
            // GetDescription as the label.
            this.Months = Enum.GetValues(typeof(Month)).Cast<Month>().ToDictionary(x => x, f => f.GetDescription());
            this.DaySeedOptions = Enum.GetValues(typeof(ChecklistRecurrenceDaySeedOption)).Cast<ChecklistRecurrenceDaySeedOption>().ToDictionary(x => x, f => f.GetDescription());
            this.DayOptions = Enum.GetValues(typeof(RecurrenceDayOption)).Cast<RecurrenceDayOption>().ToDictionary(x => x, f => f.GetDescription());
        }

        /// <summary>
        /// Builds a DTO for saving. Status comes from the argument, 1 unless the caller passes
        /// another value, and the Status property is not used.
        /// </summary>
        public RBChecklistRecurrenceDTO ToDto(int status = 1)
        {
            var dto = new RBChecklistRecurrenceDTO
            {
                I3D = this.I3D,
                DefaultChecklistI3D = this.DefaultChecklistI3D,
                BufferInMinutes = this.BufferInMinutes,
                StartDateTime = this.StartDate,
                EndDateOption = this.EndDateOption,
                CycleOption = this.CycleOption,
                Status = status
            };

            // Mirrors MapFromDto. Only the end value of the chosen option is written, and
            // RunningUntil writes neither.
            switch (dto.EndDateOption)
            {
                case ChecklistRecurrenceEndDateOption.AmountOfChecklists:
                    dto.EndAfterAmountCreatedChecklists = this.EndAfterAmountCreatedChecklists;
                    break;
                case ChecklistRecurrenceEndDateOption.UntilDate:
                    dto.EndDateTime = this.EndDate;
                    break;
                case ChecklistRecurrenceEndDateOption.RunningUntil:
                default:
                    break;
            }

            switch (dto.CycleOption)
            {
                case ChecklistRecurrenceCycleOption.Daily:
                    dto.DailyOption = this.DailyOption;
                    // EveryWeekDay is listed but writes nothing, so only EveryDay sends an
                    // interval.
                    switch (dto.DailyOption)
                    {
                        case ChecklistRecurrenceDailyOption.EveryDay:
                            dto.DailySeed = this.DailySeed;
                            break;
                        case ChecklistRecurrenceDailyOption.EveryWeekDay:
                            break;
                    }

                    break;
                case ChecklistRecurrenceCycleOption.Weekly:
                    dto.WeeklySeed = this.WeeklySeed;
                    dto.Monday = this.Monday;
                    dto.Tuesday = this.Tuesday;
                    dto.Wednesday = this.Wednesday;
                    dto.Thursday = this.Thursday;
                    dto.Friday = this.Friday;
                    dto.Saturday = this.Saturday;
                    dto.Sunday = this.Sunday;
                    break;
                case ChecklistRecurrenceCycleOption.Monthly:
                    dto.MonthlyOption = this.MonthlyOption;
                    // Picks MonthlySeed1 or MonthlySeed2 into the single DTO MonthlySeed. This is
                    // the reverse of the split in MapFromDto.
                    switch (dto.MonthlyOption)
                    {
                        case ChecklistRecurrenceMonthlyOption.Day:
                            dto.MonthlyDayFromMonth = this.MonthlyDayFromMonth;
                            dto.MonthlySeed = this.MonthlySeed1;
                            break;
                        case ChecklistRecurrenceMonthlyOption.Seed:
                            dto.MonthlyDaySeedOption = this.MonthlyDaySeedOption;
                            // The reverse of the read cast: RecurrenceDayOption becomes the DTO
                            // day-option type by underlying value, and null stays null.
                            dto.MonthlyDayOption = this.MonthlyDayOption.HasValue ? (ChecklistRecurrenceDayOption)this.MonthlyDayOption.GetValueOrDefault() : default(ChecklistRecurrenceDayOption?);
                            dto.MonthlySeed = this.MonthlySeed2;
                            break;
                    }

                    break;
                case ChecklistRecurrenceCycleOption.Yearly:
                    dto.YearlyOption = this.YearlyOption;
                    // The EveryDayOfYear branch writes the ordinal, interval, weekday kind and
                    // month. The other branch writes only a day number and month.
                    switch (dto.YearlyOption)
                    {
                        case ChecklistRecurrenceYearlyOption.EverySpecificDayOfEveryMonth:
                            dto.YearlyDayFromMonth = this.YearlyDayFromMonth;
                            dto.YearlyMonth = this.YearlyMonth;
                            break;
                        case ChecklistRecurrenceYearlyOption.EveryDayOfYear:
                            dto.YearlyDaySeedOption = this.YearlyDaySeedOption;
                            dto.YearlySeed = this.YearlySeed;
                            dto.YearlyDayOption = this.YearlyDayOption.HasValue ? (ChecklistRecurrenceDayOption)this.YearlyDayOption.GetValueOrDefault() : default(ChecklistRecurrenceDayOption?);
                            dto.YearlyMonth = this.YearlyMonth;
                            break;
                    }

                    break;
            }

            return dto;
        }

        /// <summary>
        /// Short German label for the grid. For a monthly cycle, the label is based on the interval
        /// of the active monthly option, MonthlySeed1 for Day and MonthlySeed2 for Seed. For example,
        /// 1–2 gives "Monatlich", 3–5 "Quartal", 6–11 "Halbjährlich", and 12 or more "Jährlich". A
        /// null interval makes every guard false and falls through to "Jährlich".
        /// </summary>
        public override string ToString()
        {
            var monthlySeed = this.MonthlyOption == ChecklistRecurrenceMonthlyOption.Seed ? this.MonthlySeed2 : this.MonthlySeed1;
            switch (this.CycleOption)
            {
                case ChecklistRecurrenceCycleOption.Daily:
                    return "Täglich";
                case ChecklistRecurrenceCycleOption.Weekly:
                    return "Wöchentlich";
                case ChecklistRecurrenceCycleOption.Monthly when monthlySeed < 3:
                    return "Monatlich";
                case ChecklistRecurrenceCycleOption.Monthly when monthlySeed >= 3 && monthlySeed < 6:
                    return "Quartal";
                case ChecklistRecurrenceCycleOption.Monthly when monthlySeed >= 6 && monthlySeed < 12:
                    return "Halbjährlich";
                case ChecklistRecurrenceCycleOption.Monthly:
                case ChecklistRecurrenceCycleOption.Yearly:
                    return "Jährlich";
                // Reached only when CycleOption holds a value outside the four handled cycles.
                default:
                    return "Nicht gesetzt";
            }
        }

        /// <summary>
        /// Builds the copy through the parameterless constructor, so its handler is attached and
        /// each assignment below raises notifications. Because the initializer sets EndDateOption
        /// after EndDate and the count, the setter then clears the inactive one. Example: a source
        /// with UntilDate, EndDate set and a count of 4 gives a clone with the same EndDate and a
        /// count of 0. A source with AmountOfChecklists gives a clone whose EndDate is null. The
        /// three lookup dictionaries are shared with the source, not rebuilt.
        /// </summary>
        public ChecklistRecurrence Clone()
        {
            var newChecklistRecurrence = new ChecklistRecurrence
            {
                I3D = this.I3D,
                CycleOption = this.CycleOption,
                Monday = this.Monday,
                BufferInMinutes = this.BufferInMinutes,
                DailyOption = this.DailyOption,
                DailySeed = this.DailySeed,
                DayOptions = this.DayOptions,
                DaySeedOptions = this.DaySeedOptions,
                DefaultChecklistI3D = this.DefaultChecklistI3D,
                EndAfterAmountCreatedChecklists = this.EndAfterAmountCreatedChecklists,
                EndDate = this.EndDate,
                EndDateOption = this.EndDateOption,
                Friday = this.Friday,
                MonthlyDayFromMonth = this.MonthlyDayFromMonth,
                MonthlyDayOption = this.MonthlyDayOption,
                MonthlyDaySeedOption = this.MonthlyDaySeedOption,
                MonthlyOption = this.MonthlyOption,
                MonthlySeed1 = this.MonthlySeed1,
                MonthlySeed2 = this.MonthlySeed2,
                Months = this.Months,
                Saturday = this.Saturday,
                StartDate = this.StartDate,
                Status = this.Status,
                Sunday = this.Sunday,
                Thursday = this.Thursday,
                Tuesday = this.Tuesday,
                Wednesday = this.Wednesday,
                WeeklySeed = this.WeeklySeed,
                YearlyDayFromMonth = this.YearlyDayFromMonth,
                YearlyDayOption = this.YearlyDayOption,
                YearlyDaySeedOption = this.YearlyDaySeedOption,
                YearlyMonth = this.YearlyMonth,
                YearlyOption = this.YearlyOption,
                YearlySeed = this.YearlySeed
            };

            // The caller owns the new instance. Only the label tables are shared with the source.
            return newChecklistRecurrence;
        }
    }
}
