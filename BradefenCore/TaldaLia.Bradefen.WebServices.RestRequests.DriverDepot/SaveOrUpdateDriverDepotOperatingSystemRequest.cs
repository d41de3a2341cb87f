using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class SaveOrUpdateDriverDepotOperatingSystemRequest
    {
        public AssetManagementDriverDepotOperatingSystemDTO DriverDepotOperatingSystem { get; set; }

        public string Ticket { get; set; }
    }
}
