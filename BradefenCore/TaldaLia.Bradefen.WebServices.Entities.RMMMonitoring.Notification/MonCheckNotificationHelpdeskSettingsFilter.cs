namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationHelpdeskSettingsFilter
    {
        public object I3Ds { get; set; }
    }
}
