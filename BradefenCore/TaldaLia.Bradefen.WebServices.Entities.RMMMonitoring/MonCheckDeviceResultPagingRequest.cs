namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckDeviceResultPagingRequest
    {
        public int EntriesPerPage { get; set; }

        public object Filter { get; set; }

        public int Page { get; set; }
    }
}
