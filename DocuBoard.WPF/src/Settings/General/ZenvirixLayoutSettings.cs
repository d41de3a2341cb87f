using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;

namespace DocuBoard.WPF.Views.Settings.General
{
    /// <summary>
    /// The file that the layout export writes and the import reads: the stored grid layouts and the
    /// added monitoring dashboard tabs.
    /// </summary>
    public class ZenvirixLayoutSettings
    {
        public LocalSavedLayouts Layouts { get; set; }

        public LocalMonitoringDashboardCollection MonitoringDashboards { get; set; }
    }
}
