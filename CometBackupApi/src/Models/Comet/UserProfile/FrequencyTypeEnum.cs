using System.ComponentModel;

namespace CometBackupApi.Models.Comet.UserProfile
{
    /// <summary>
    /// How often a schedule runs (ScheduleConfig.FrequencyType); 8013 is the weekly schedule that
    /// BackupRuleHelper expands per weekday.
    /// </summary>
    public enum FrequencyTypeEnum
    {
        [Description("Every few minutes")]
        Minutes = 8010,

        [Description("Hourly")]
        Hours = 8011,

        [Description("Daily")]
        Daily = 8012,

        [Description("Weekly")]
        Weekly = 8013,

        [Description("Monthly")]
        Monthly = 8014,

        [Description("Run continuously")]
        RunContinuously = 8015,

        [Description("Custom")]
        Custom = 8016
    }
}
