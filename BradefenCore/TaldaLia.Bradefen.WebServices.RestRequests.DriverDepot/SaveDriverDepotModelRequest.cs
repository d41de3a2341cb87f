using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class SaveDriverDepotModelRequest
    {
        public AssetManagementDriverDepotModelDTO Model { get; set; }

        public string Ticket { get; set; }
    }
}
