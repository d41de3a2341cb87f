namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationMobilePushSettingsFilter
    {
        public object I3Ds { get; set; }
    }
}
