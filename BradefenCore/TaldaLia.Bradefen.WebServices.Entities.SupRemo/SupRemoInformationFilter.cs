using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupRemoInformationFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public List<int> DeviceI3Ds { get; set; }
    }
}
