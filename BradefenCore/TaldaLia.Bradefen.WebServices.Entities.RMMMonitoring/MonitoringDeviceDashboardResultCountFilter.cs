using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonitoringDeviceDashboardResultCountFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public List<string> DeviceClasses { get; set; }
    }
}
