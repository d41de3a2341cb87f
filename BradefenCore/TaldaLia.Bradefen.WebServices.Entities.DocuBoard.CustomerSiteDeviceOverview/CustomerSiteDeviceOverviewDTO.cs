using System;
using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview
{
    public class CustomerSiteDeviceOverviewDTO
    {
        public int CustomerI3D { get; set; }

        public string CustomerName { get; set; }

        public int CustomerSiteI3D { get; set; }

        public string CustomerSiteName { get; set; }

        public string DeviceClass { get; set; }

        public int DeviceI3D { get; set; }

        public string DeviceName { get; set; }

        public DateTime? DeviceUptime { get; set; }

        public bool HasAgent { get; set; }

        public int I3D { get; set; }

        public MonCheckResult? LastCheckResult { get; set; }

        public DateTime? LastContact { get; set; }

        public string QuickNote { get; set; }

        public DeviceRebootState RebootState { get; set; }

        public DateTime? ScheduledRebootDateTime { get; set; }

        public bool SupRemoInstalled { get; set; }

        public int TeamviewerClientId { get; set; }
    }
}
