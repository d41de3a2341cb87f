using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics
{
    public class CustomerStatisticFilter
    {
        public DateTime SpecificFrom { get; set; }
    }
}
