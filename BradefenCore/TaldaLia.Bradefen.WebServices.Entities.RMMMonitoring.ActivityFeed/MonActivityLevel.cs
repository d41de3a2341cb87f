namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed
{
    public enum MonActivityLevel
    {
        NoActivity,
        Debug,
        Information,
        Warning,
        Error,
        Ok,
        Info,
        ALERT,
        MONITORED,
        INFO,
        FINISHED
    }
}
