using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest
    {
        public List<int> AssignedOperatingSystemI3Ds { get; set; }

        public List<int> AssingedModelI3Ds { get; set; }

        public object DepotDriverVersionDTO { get; set; }

        public string Ticket { get; set; }

        public string Version { get; set; }
    }
}
