using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class MonCheckBundleToDeviceAssignmentFilter
    {
        public List<int> BundleI3Ds { get; set; }

        public object DeviceI3Ds { get; set; }
    }
}
