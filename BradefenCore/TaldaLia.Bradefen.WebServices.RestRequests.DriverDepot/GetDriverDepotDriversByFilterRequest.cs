using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class GetDriverDepotDriversByFilterRequest
    {
        public DriverDepotDriverFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
