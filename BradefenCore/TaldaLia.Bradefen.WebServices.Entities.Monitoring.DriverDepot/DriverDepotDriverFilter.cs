using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class DriverDepotDriverFilter
    {
        public List<int> I3Ds { get; set; }
    }
}
