namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed
{
    public class MonActivityFeedPagingRequest
    {
        public int EntriesPerPage { get; set; }

        public MonActivityFeedFilter Filter { get; set; }

        public int Page { get; set; }
    }
}
