namespace CometBackupApi.Models.Comet.UserProfile
{
    /// <summary>
    /// When a backup rule runs; FrequencyType holds a FrequencyTypeEnum value.
    /// </summary>
    public class ScheduleConfig
    {
        public int FrequencyType { get; set; }

        public int SecondsPast { get; set; }

        public int Offset { get; set; }

        public int RandomDelaySecs { get; set; }

        public bool Placeholder { get; set; }

        public DaysOfWeekConfig DaysSelect { get; set; }

        public HourSchedConfig FromTime { get; set; }

        public HourSchedConfig ToTime { get; set; }
    }
}
