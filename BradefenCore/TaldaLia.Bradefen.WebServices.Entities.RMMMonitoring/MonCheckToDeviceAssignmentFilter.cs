using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckToDeviceAssignmentFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public List<int> MonCheckI3Ds { get; set; }
    }
}
