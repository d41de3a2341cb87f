namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationMobilePushSettingAssignedDevicesFilter
    {
        public object MobilePushSettingI3Ds { get; set; }
    }
}
