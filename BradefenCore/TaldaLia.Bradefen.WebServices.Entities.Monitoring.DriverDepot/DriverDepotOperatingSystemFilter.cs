using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class DriverDepotOperatingSystemFilter
    {
        public List<AssetManagementDriverDepotFilterOperatingSystemDTO> OperatingSystems { get; set; }

        public List<int> DriverVersionI3Ds { get; set; }
    }
}
