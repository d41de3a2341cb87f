using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonitoringDeviceDashboardFilter
    {
        public object CheckResults { get; set; }

        public List<MonCheckType> CheckTypes { get; set; }

        public List<int> CustomerI3Ds { get; set; }

        public List<string> DeviceClasses { get; set; }

        public bool LoadOnlyOnlineDevices { get; set; }
    }
}
