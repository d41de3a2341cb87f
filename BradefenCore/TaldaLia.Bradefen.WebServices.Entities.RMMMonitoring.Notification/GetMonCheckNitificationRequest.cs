namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class GetMonCheckNitificationRequest
    {
        public GetMonCheckNitificationRequest(object filter)
        {
            Filter = filter;
        }

        public object Filter { get; set; }

        public string Ticket { get; set; }
    }
}
