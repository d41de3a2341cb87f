/*
 * Plain data holders for the check results overview: one model per result set, holding per-device
 * containers that each carry a device name, an optional customer name and that device's checks.
 */
using DocuBoard.WPF.Annotations;
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview.CheckOverview
{
    public class CheckResultModel
    {
        public List<CheckResultDeviceContainer> ResultsContainer { get; set; }
        public string Customer { get; set; }
    }

    public class CheckResultDeviceContainer
    {
        public string DeviceNamen { get; set; }
        [CanBeNull]
        public string CustomerName { get; set; }
        public List<CheckWithResult> Results { get; set; }
    }
}
