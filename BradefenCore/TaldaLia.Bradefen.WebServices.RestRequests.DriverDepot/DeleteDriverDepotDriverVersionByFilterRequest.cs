using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class DeleteDriverDepotDriverVersionByFilterRequest
    {
        public DriverDepotDriverVersionFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
