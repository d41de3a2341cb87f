using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementApplicationFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public string DisplayName { get; set; }

        public bool MsiOnly { get; set; }
    }
}
