/*
 * One point on the performance trend chart: when the check ran, its output, a series key and a
 * colour string.
 */
using System;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Performance
{
    public class PerformanceTrendDiagramModel
    {
        public DateTime ExecutedAt { get; set; }
        public int SeriesDataMember { get; set; }
        public object CheckOutput { get; set; }
        public string Color { get; set; }
    }
}
