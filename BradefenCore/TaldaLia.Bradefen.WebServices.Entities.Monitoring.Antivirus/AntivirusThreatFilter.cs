using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class AntivirusThreatFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public List<ProductType> ProductTypes { get; set; }
    }
}
