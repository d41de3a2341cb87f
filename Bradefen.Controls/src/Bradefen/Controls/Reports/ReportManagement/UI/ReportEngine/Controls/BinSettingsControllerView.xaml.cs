/*
 * Shows a report's print settings by making the report's PrintSettings object the control's data
 * context, and Model reads it back as a PrintSettingsViewModel.
 */
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using System.Windows.Controls;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine.Controls
{
    public partial class BinSettingsControllerView : UserControl
    {
        /// <summary>
        /// Returns null when the data context is not a PrintSettingsViewModel, for example after
        /// the parameterless constructor.
        /// </summary>
        public PrintSettingsViewModel Model { get => this.DataContext as PrintSettingsViewModel; }

        public BinSettingsControllerView()
        {
            InitializeComponent();
        }

        public BinSettingsControllerView(ReportViewModel report)
            : this()
        {
            this.DataContext = report.PrintSettings;
        }
    }
}
