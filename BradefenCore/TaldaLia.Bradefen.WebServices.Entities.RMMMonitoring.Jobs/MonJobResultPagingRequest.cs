namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs
{
    public class MonJobResultPagingRequest
    {
        public int EntriesPerPage { get; set; }

        public MonJobDeviceResultFilter Filter { get; set; }

        public string JobNameSearchText { get; set; }

        public int Page { get; set; }
    }
}
