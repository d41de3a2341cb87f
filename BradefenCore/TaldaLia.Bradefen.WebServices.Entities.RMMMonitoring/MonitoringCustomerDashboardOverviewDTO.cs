using System;
using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonitoringCustomerDashboardOverviewDTO
    {
        public int? BundleI3D { get; set; }

        public string BundleName { get; set; }

        public int CheckI3D { get; set; }

        public string CheckName { get; set; }

        public string CheckOutput { get; set; }

        public MonCheckResult? CheckResult { get; set; }

        public MonCheckType CheckType { get; set; }

        public int CustomerI3D { get; set; }

        public string CustomerName { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public string DeviceClass { get; set; }

        public int DeviceI3D { get; set; }

        public string DeviceName { get; set; }

        public DateTime? ExecutedAt { get; set; }

        public bool IsFromBundle { get; set; }

        public int TeamviewerClientId { get; set; }
    }
}
