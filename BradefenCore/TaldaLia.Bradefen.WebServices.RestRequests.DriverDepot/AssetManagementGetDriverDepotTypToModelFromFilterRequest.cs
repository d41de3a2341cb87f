using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class AssetManagementGetDriverDepotTypToModelFromFilterRequest
    {
        public DriverDepotTypToModelFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
