using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ErrorHandling
{
    public class MonitoringDeviceDashboardResultCountDTO
    {
        public MonCheckResult CheckResult { get; set; }

        public int Count { get; set; }
    }
}
