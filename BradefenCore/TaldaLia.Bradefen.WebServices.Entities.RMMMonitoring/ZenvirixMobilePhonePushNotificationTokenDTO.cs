namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class ZenvirixMobilePhonePushNotificationTokenDTO
    {
        public string DeviceName { get; set; }

        public int I3D { get; set; }

        public int UserI3D { get; set; }
    }
}
