using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter
{
    public class AssetManagementSwitchFilter
    {
        public object CustomerI3Ds { get; set; }

        public List<int> I3Ds { get; set; }

        public bool LoadAllInformation { get; set; }
    }
}
