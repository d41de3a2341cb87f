namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckDeviceResultPagingRequest
    {
        public int EntriesPerPage { get; set; }

        public MonCheckDeviceResultFilter Filter { get; set; }

        public int Page { get; set; }
    }
}
