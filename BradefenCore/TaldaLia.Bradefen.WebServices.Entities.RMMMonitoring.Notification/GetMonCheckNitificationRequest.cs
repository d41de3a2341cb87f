using Bradefen.Interfaces.RMMMonitoring.Notification;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class GetMonCheckNitificationRequest
    {
        public GetMonCheckNitificationRequest(MonCheckNotificationFilter filter)
        {
            Filter = filter;
        }

        public MonCheckNotificationFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
