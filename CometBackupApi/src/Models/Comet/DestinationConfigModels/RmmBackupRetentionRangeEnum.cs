namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    /// <summary>
    /// Kinds of retention rule (RetentionRange.Type).
    /// </summary>
    public enum RmmBackupRetentionRangeEnum
    {
        KeepAll = 900,
        TimeDefined = 901,
        TimestampDefined = 902,
        After = 903,
        LastDaysEveryDay = 904,
        EveryDayInLastWeeksOn = 905,
        DayInLastMonthsOn = 906,
        KeepLatestJobPerDay = 907,
        KeepLatestJobPerWeek = 908,
        KeepLatestJobPerMonth = 909
    }
}
