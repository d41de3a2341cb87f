using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class AssetManagementDeviceWithOsFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
