/*
 * Whenever its data context becomes a hard-drive chart view model, this code-behind gives the
 * model both its line chart and its pie chart controls. It also copies the capacity and threshold
 * captions into three text labels.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Harddrive.Charts
{
    /// <summary>
    /// Interaction logic for HarddriveChartView.xaml
    /// </summary>
    public partial class HarddriveChartView
    {
        public HarddriveChartView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(DataContext is HarddriveChartViewModel model))
            {
                return;
            }

            // The main chart comes first in this list and the pie chart second.
            model.ChartControl = new List<DevExpress.Xpf.Charts.ChartControl> { ChartControl, ChartControlPie };
            TopAxisLabel.Text = model.MaxCapacityText;
            ErrorLabel.Text = model.ErrorLevelText;
            WarningLabel.Text = model.WarningLevelText;
        }
    }
}
