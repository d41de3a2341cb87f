using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonitoringDashboardFilter
    {
        public List<int> CustomerI3Ds { get; set; }

        public List<string> DeviceClasses { get; set; }

        public bool OnlyOnlineDevices { get; set; }

        public List<MonCheckResult?> ResultsStatus { get; set; }
    }
}
