using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview
{
    /// <summary>
    /// Container for all devices of a customer that have CheckResults.
    /// </summary>
    public class CustomerContentContainer
    {
        /// <summary>
        /// The customer references of this customerContent.
        /// </summary>
        public List<int> CustomerI3D { get; set; }

        /// <summary>
        /// The Name of the customerContent.
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// Only devices that have check results are expected here.
        /// </summary>
        public List<MonitoringDeviceDashboardDTO> Devices { get; set; }
    }
}
