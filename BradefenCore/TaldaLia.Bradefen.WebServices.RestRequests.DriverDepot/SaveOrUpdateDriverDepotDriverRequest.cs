using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class SaveOrUpdateDriverDepotDriverRequest
    {
        public AssetManagementDriverDepotDriverDTO Driver { get; set; }

        public string Ticket { get; set; }
    }
}
