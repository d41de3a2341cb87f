using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class SaveOrUpdateDriverDepotTypListRequest
    {
        public string Ticket { get; set; }

        public List<AssetManagementDriverDepotTypDTO> Typs { get; set; }
    }
}
