namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile
{
    public class HourSchedConfig
    {
        public int Hour { get; set; }

        public int Minutes { get; set; }
    }
}
