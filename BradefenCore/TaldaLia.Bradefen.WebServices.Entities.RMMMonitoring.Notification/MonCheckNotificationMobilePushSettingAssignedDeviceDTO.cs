namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationMobilePushSettingAssignedDeviceDTO
    {
        public int I3D { get; set; }

        public int MobilePhonePushTokenI3D { get; set; }

        public int MobilePushSettingI3D { get; set; }
    }
}
