using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckDeviceResultFilter
    {
        public List<int> CheckI3Ds { get; set; }

        public List<int> DeviceI3Ds { get; set; }

        public DateTime NewerThan { get; set; }

        public bool OnlyLatest { get; set; }
    }
}
