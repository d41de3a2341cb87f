using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter
{
    public class AssetManagementVLanIPFilter
    {
        public bool LoadAllInformation { get; set; }

        public List<int> VLanI3Ds { get; set; }
    }
}
