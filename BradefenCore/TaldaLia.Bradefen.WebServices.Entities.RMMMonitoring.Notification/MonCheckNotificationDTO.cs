namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationDTO
    {
        public int CheckI3D { get; set; }

        public int? HelpdeskI3D { get; set; }
    }
}
