using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementServiceFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public object DeviceI3Ds { get; set; }

        public List<string> ServiceName { get; set; }
    }
}
