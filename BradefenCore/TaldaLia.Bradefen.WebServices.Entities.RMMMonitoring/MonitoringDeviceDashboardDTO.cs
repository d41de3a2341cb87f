using System;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonitoringDeviceDashboardDTO
    {
        public int? CheckI3D { get; set; }

        public int CustomerI3D { get; set; }

        public string CustomerName { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public string CustomerSiteName { get; set; }

        public string DeviceClass { get; set; }

        public int DeviceI3D { get; set; }

        public string DeviceName { get; set; }

        public DateTime? LastContact { get; set; }

        public object ServiceWorkStatus { get; set; }

        public int TeamviewerClientId { get; set; }
    }
}
