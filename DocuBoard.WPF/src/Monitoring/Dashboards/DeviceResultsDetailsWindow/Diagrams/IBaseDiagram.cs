using System.Collections.Generic;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams
{
    /// <summary>
    /// Trend diagram of one check; ChartControl holds the charts that the mail export writes out.
    /// </summary>
    public interface IBaseDiagram
    {
        List<DevExpress.Xpf.Charts.ChartControl> ChartControl { get; set; }

        void Initialize(List<DeviceCheckTrendModel> trends);
    }
}
