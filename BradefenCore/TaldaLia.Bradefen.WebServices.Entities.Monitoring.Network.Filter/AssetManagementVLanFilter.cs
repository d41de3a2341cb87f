using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter
{
    public class AssetManagementVLanFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public List<int> I3Ds { get; set; }

        public bool LoadAllInformation { get; set; }
    }
}
