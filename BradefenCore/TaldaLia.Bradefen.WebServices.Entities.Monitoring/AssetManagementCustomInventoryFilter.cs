using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementCustomInventoryFilter
    {
        public List<int> CategoryI3Ds { get; set; }

        public int CustomerI3D { get; set; }
    }
}
