/*
 * Holds the report picked in the settings tree for the duplicate-bin settings tab.
 * SettingsViewModel sets SelectedReport on each selection change, and setting it raises a
 * property-changed notification.
 */
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls.PrintSettingTabControls
{
    public class DuplicateBinsettingsViewModel : BindableBase
    {
        private ReportViewModel _selectedReport;

        public ReportViewModel SelectedReport
        {
            get => this._selectedReport;
            set => this.SetProperty(ref this._selectedReport, value, () => this.SelectedReport);
        }
    }
}
