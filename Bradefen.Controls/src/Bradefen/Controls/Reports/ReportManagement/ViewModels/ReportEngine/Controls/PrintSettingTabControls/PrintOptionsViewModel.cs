/*
 * Gives the print options tab the selected report's print settings and the names of the printers
 * installed on this machine. SettingsViewModel sets SelectedReport.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls.PrintSettingTabControls
{
    public class PrintOptionsViewModel : BindableBase
    {
        private ReportViewModel _selectedReport;

        public ReportViewModel SelectedReport
        {
            get => this._selectedReport;
            set => this.SetProperty(ref this._selectedReport, value, () => this.SelectedReport);
        }

        /// <summary>
        /// Null when no report is selected, so for groups the bindings get no settings.
        /// </summary>
        public PrintSettingsViewModel PrintSettings => this.SelectedReport == null ? null: this.SelectedReport.PrintSettings;

        /// <summary>
        /// Enumerated anew on each read, so newly installed printers appear on the next read.
        /// </summary>
        public List<string> SystemPrinters => PrinterSettings.InstalledPrinters.Cast<string>().ToList();
    }
}
