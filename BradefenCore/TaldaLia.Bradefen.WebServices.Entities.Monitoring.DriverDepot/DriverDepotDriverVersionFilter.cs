using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class DriverDepotDriverVersionFilter
    {
        public List<DriverDepotModelFilter> AssignedWithMatchedModels { get; set; }

        public List<DriverDepotOperatingSystemFilter> AssignedWithMatchedOperatingSystems { get; set; }

        public bool FileGuidIsNull { get; set; }

        public List<int> I3Ds { get; set; }
    }
}
