using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;

namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupRemoTokenAuthResponse
    {
        public string AuthToken { get; set; }

        public string RemoteId { get; set; }

        public SupRemoStatus SupRemoStatus { get; set; }
    }
}
