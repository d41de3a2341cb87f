using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs
{
    public class MonJobDeviceResultFilter
    {
        public List<int> DeviceI3Ds { get; set; }

        public List<int> JobI3Ds { get; set; }
    }
}
