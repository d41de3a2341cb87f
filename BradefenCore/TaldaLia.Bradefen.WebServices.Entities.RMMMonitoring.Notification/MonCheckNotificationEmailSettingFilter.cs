namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationEmailSettingFilter
    {
        public object I3Ds { get; set; }
    }
}
