using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateFilter
    {
        public List<int> DeviceI3Ds { get; set; }
    }
}
