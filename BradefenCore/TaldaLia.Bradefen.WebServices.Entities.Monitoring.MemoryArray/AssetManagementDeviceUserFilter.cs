using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public class AssetManagementDeviceUserFilter
    {
        public List<int> CustomerI3Ds { get; set; }
    }
}
