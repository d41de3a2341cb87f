using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public class AssetManagementNetworkScanPortFilter
    {
        public List<int> HostI3DList { get; set; }
    }
}
