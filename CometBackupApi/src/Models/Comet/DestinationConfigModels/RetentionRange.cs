namespace CometBackupApi.Models.Comet.DestinationConfigModels
{
    /// <summary>
    /// One rule of a retention policy; Type holds a RmmBackupRetentionRangeEnum value.
    /// </summary>
    public class RetentionRange
    {
        public int Type { get; set; }

        public int Timestamp { get; set; }

        public int Jobs { get; set; }

        public int Days { get; set; }

        public int Weeks { get; set; }

        public int Months { get; set; }

        public int WeekOffset { get; set; }

        public int MonthOffset { get; set; }
    }
}
