namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics
{
    public class CustomerStatisticPagingRequest
    {
        public int CustomerI3D { get; set; }

        public int EntriesPerPage { get; set; }

        public int Page { get; set; }
    }
}
