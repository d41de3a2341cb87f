/*
 * When a PerformanceTrendDiagramViewModel becomes the DataContext, the code-behind gives it the
 * CPU and RAM chart controls and copies its error and warning threshold texts into the four
 * labels; any other DataContext is ignored.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Charts;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Performance
{
    /// <summary>
    /// Interaction logic for PerformanceTrendDiagramView.xaml
    /// </summary>
    public partial class PerformanceTrendDiagramView : UserControl
    {
        #region Constructors

        public PerformanceTrendDiagramView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(DataContext is PerformanceTrendDiagramViewModel vm)) return;

            // The view model receives the control instances themselves, CPU first and RAM second,
            // so it can work on the charts directly.
            vm.ChartControl = new List<ChartControl> { ChartControlCpu, ChartControlRam };

            ErrorLabelCpu.Text = vm.ErrorLevelCpuText;
            WarningLabelCpu.Text = vm.WarningLevelCpuText;
            ErrorLabelRam.Text = vm.ErrorLevelRamText;
            WarningLabelRam.Text = vm.WarningLevelRamText;
        }
        #endregion
    }
}
