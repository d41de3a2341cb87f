/*
 * Whenever its data context becomes a file-size trend view model, this code-behind hands the model
 * the view's chart control and copies the model's two threshold captions into text labels.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.FileSize
{
    /// <summary>
    /// Interaction logic for FileSizeTrendDiagramView.xaml
    /// </summary>
    public partial class FileSizeTrendDiagramView
    {
        public FileSizeTrendDiagramView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(DataContext is FileSizeTrendDiagramViewModel model))
            {
                return;
            }

            model.ChartControl = new List<DevExpress.Xpf.Charts.ChartControl> { ChartControl };
            // The captions are copied only here. The model's level properties raise no change
            // notification, so later changes to them do not reach these labels.
            ErrorLabel.Text = model.ErrorLevelText;
            WarningLabel.Text = model.WarningLevelText;
        }
    }
}
