using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementDriverFilter
    {
        public List<int> DeviceI3Ds { get; set; }
    }
}
