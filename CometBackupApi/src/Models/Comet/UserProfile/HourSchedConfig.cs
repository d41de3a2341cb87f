namespace CometBackupApi.Models.Comet.UserProfile
{
    public class HourSchedConfig
    {
        public int Hour { get; set; }

        public int Minutes { get; set; }
    }
}
