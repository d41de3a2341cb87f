namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationSettingsFilter
    {
        public object I3Ds { get; set; }
    }
}
