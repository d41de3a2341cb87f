using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Lan
{
    public class AssetManagementWinsServerSearchOrderFilter
    {
        public List<int> Filter { get; set; }

        public object Mode { get; set; }
    }
}
