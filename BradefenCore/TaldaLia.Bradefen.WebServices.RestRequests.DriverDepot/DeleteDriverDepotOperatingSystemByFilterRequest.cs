using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class DeleteDriverDepotOperatingSystemByFilterRequest
    {
        public DriverDepotOperatingSystemFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
