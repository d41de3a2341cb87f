/*
 * Holds a recurring schedule as an observable model: start and end time, interval, day seed and
 * day options, a repeat flag and one flag per weekday. It can be built with defaults, from Windows
 * update timed-installation settings, or from a TimingSettingDTO, and ToDto writes every property
 * back into a new TimingSettingDTO. Each property stores its value through the base class Set
 * method and carries a ChangeObservation attribute of kind Property.
 */
using System;
using Bradefen.Interfaces;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.Time;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Time;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.General;

public class TimingSetting : RiverModel
{
    private ChecklistRecurrenceDaySeedOption? _daySeedOption;

    private DateTime? _endTime;

    private bool _friday;

    private TimingSettingsIntervalKinds? _interval;

    private bool _monday;

    private bool _repeat;

    private bool _saturday;

    private RecurrenceDayOption? _selectedDayOption;

    private DateTime? _startTime;

    private bool _sunday;

    private bool _thursday;

    private bool _tuesday;

    private bool _wednesday;

    /// <summary>
    /// Defaults to a daily, repeating schedule that starts 30 minutes from now; EndTime and both
    /// day options stay null, and every weekday flag stays false.
    /// </summary>
    public TimingSetting()
    {
        Interval = TimingSettingsIntervalKinds.Daily;
        StartTime = DateTime.Now.AddMinutes(30);
        Repeat = true;
    }

    public TimingSetting(AssetManagementWindowsUpdateTimedSettingsDTO timedSettings)
    {
        // Only a weekly time plan maps to Weekly and every other plan value becomes Monthly, so
        // this constructor never yields Daily.
        Interval = (timedSettings.SelectedTimePlan == UpdateInstallationTimePlanEnum.Weekly)
            ? TimingSettingsIntervalKinds.Weekly
            : TimingSettingsIntervalKinds.Monthly;
        StartTime = timedSettings.TimedInstallationStartTime;
        // The end is always two hours after the start; for example, a 22:00 start gives an end of
        // 00:00 on the following day.
        EndTime = timedSettings.TimedInstallationStartTime.AddHours(2);
        DaySeedOption = timedSettings.SelectedDaySeedOptions;
        SelectedDayOption = timedSettings.SelectedDayOption;
        Monday = timedSettings.Monday;
        Tuesday = timedSettings.Tuesday;
        Wednesday = timedSettings.Wednesday;
        Thursday = timedSettings.Thursday;
        Friday = timedSettings.Friday;
        Saturday = timedSettings.Saturday;
        Sunday = timedSettings.Sunday;
        // Repeat is forced on, and I3D is not assigned here.
        Repeat = true;
    }

    public TimingSetting(TimingSettingDTO timingSettingDto)
    {
        I3D = timingSettingDto.I3D;
        StartTime = timingSettingDto.StartTime;
        EndTime = timingSettingDto.EndTime;
        Interval = timingSettingDto.Interval;
        DaySeedOption = timingSettingDto.DaySeedOption;
        SelectedDayOption = timingSettingDto.SelectedDayOption;
        // Nullable flags from the DTO collapse to false, so a missing Monday value reads as not
        // selected; the other nullable fields are copied as they are.
        Repeat = timingSettingDto.Repeat ?? false;
        Monday = timingSettingDto.Monday ?? false;
        Tuesday = timingSettingDto.Tuesday ?? false;
        Wednesday = timingSettingDto.Wednesday ?? false;
        Thursday = timingSettingDto.Thursday ?? false;
        Friday = timingSettingDto.Friday ?? false;
        Saturday = timingSettingDto.Saturday ?? false;
        Sunday = timingSettingDto.Sunday ?? false;
    }

    /// <summary>
    /// Copies every property, I3D included, into a fresh DTO; a flag that was null in the source
    /// DTO comes back as false, for example Repeat = null in gives Repeat = false out.
    /// </summary>
    public TimingSettingDTO ToDto()
    {
        return new TimingSettingDTO
        {
            I3D = I3D,
            StartTime = StartTime,
            EndTime = EndTime,
            Interval = Interval,
            DaySeedOption = DaySeedOption,
            SelectedDayOption = SelectedDayOption,
            Repeat = Repeat,
            Monday = Monday,
            Tuesday = Tuesday,
            Wednesday = Wednesday,
            Thursday = Thursday,
            Friday = Friday,
            Saturday = Saturday,
            Sunday = Sunday
        };
    }

    #region -- Properties --

    /// <summary>
    /// Every property below follows this pattern: a backing field written through Set, plus the
    /// ChangeObservation attribute.
    /// </summary>
    [ChangeObservation(ChangeObservationType.Property)]
    public DateTime? StartTime
    {
        get => _startTime;
        set => Set(ref _startTime, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public DateTime? EndTime
    {
        get => _endTime;
        set => Set(ref _endTime, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public TimingSettingsIntervalKinds? Interval
    {
        get => _interval;
        set => Set(ref _interval, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public ChecklistRecurrenceDaySeedOption? DaySeedOption
    {
        get => _daySeedOption;
        set => Set(ref _daySeedOption, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public RecurrenceDayOption? SelectedDayOption
    {
        get => _selectedDayOption;
        set => Set(ref _selectedDayOption, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public bool Repeat
    {
        get => _repeat;
        set => Set(ref _repeat, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public bool Monday
    {
        get => _monday;
        set => Set(ref _monday, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public bool Tuesday
    {
        get => _tuesday;
        set => Set(ref _tuesday, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public bool Wednesday
    {
        get => _wednesday;
        set => Set(ref _wednesday, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public bool Thursday
    {
        get => _thursday;
        set => Set(ref _thursday, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public bool Friday
    {
        get => _friday;
        set => Set(ref _friday, value);
    } 

    [ChangeObservation(ChangeObservationType.Property)]
    public bool Saturday
    {
        get => _saturday;
        set => Set(ref _saturday, value);
    }

    [ChangeObservation(ChangeObservationType.Property)]
    public bool Sunday
    {
        get => _sunday;
        set => Set(ref _sunday, value);
    }

    #endregion
}
