using System;
using System.IO;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;

namespace Zenvirix.DevExpressControls.Controls.GridControl
{
    /// <summary>
    /// Exports the rows a grid view shows into a file. The file type follows the extension of the
    /// chosen file: .xlsx, .xls, .pdf, anything else as text.
    /// </summary>
    public class TableViewExportButton : Button
    {
        public TableViewExportButton()
        {
            Click += (sender, args) => Export();
        }

        /// <summary>
        /// The view whose rows are exported.
        /// </summary>
        public GridDataViewBase TableView { get; set; }

        /// <summary>
        /// Lets the user choose the file; otherwise an Excel file is written to the temp folder.
        /// </summary>
        public bool ShowOpenFileDialog { get; set; }

        /// <summary>
        /// Runs the export. Returns null when the file was written or the user cancelled, and the
        /// error text when the export failed.
        /// </summary>
        public string Export()
        {
            if (TableView == null)
            {
                return "Es ist keine Tabelle zum Exportieren vorhanden.";
            }

            string filePath;
            if (ShowOpenFileDialog)
            {
                var dialog = new SaveFileDialog
                {
                    Filter = "Excel (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls|PDF (*.pdf)|*.pdf|Text (*.txt)|*.txt",
                    AddExtension = true
                };

                if (dialog.ShowDialog() != true)
                {
                    return null;
                }

                filePath = dialog.FileName;
            }
            else
            {
                filePath = Path.Combine(Path.GetTempPath(), "Export_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx");
            }

            try
            {
                switch (Path.GetExtension(filePath).ToLowerInvariant())
                {
                    case ".xlsx":
                        TableView.ExportToXlsx(filePath);
                        break;
                    case ".xls":
                        TableView.ExportToXls(filePath);
                        break;
                    case ".pdf":
                        TableView.ExportToPdf(filePath);
                        break;
                    default:
                        TableView.ExportToText(filePath);
                        break;
                }
            }
            catch (Exception exception)
            {
                return exception.Message;
            }

            return null;
        }
    }
}
