using Bradefen.Interfaces.RMMMonitoring.Notification;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class GetMonCheckNitificationRequest
    {
        public GetMonCheckNitificationRequest(MonCheckNotificationFilter filter)
        {
            // TODO filter
        }

        public string Ticket { get; set; }
    }
}
