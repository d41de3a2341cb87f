using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class DriverDepotModelFilter
    {
        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public List<int> DriverVersionI3Ds { get; set; }
    }
}
