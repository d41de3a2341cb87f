using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest
    {
        public List<int> AssignedOperatingSystemI3Ds { get; set; }

        public List<int> AssingedModelI3Ds { get; set; }

        public object DepotDriverVersionDTO { get; set; }
    }
}
