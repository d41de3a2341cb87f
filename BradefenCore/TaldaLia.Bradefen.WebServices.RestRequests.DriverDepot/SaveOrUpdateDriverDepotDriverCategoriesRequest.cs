using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class SaveOrUpdateDriverDepotDriverCategoriesRequest
    {
        public List<AssetManagementDriverDepotDriverCategoryDTO> Categories { get; set; }

        public string Ticket { get; set; }
    }
}
