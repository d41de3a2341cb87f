/*
 * Code-behind for the hard-drive trend diagram view. The constructor builds the XAML-defined
 * content and then subscribes to DataContextChanged.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using GarteRex.Common;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Harddrive.Charts;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Harddrive
{
    public partial class HardriveTrendDiagramView
    {
        public HardriveTrendDiagramView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The `as` cast yields null when the new data context is not a
            // HardriveTrendDiagramViewModel.
            var dataContext = DataContext as HardriveTrendDiagramViewModel;
        }
    }
}
