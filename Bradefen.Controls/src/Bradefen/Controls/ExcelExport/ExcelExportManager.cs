using Bradefen.Core;
using System;
using System.Threading.Tasks;
using DevExpress.Spreadsheet;
using Microsoft.Win32;

namespace Bradefen.Controls.ExcelExport
{
	/// <summary>
	/// Manager for exporting to Excel with specific methods to fill the Excel.
	/// </summary>
	public class ExcelExportManager : BaseExcelExportManager
	{
		/// <summary>
		/// Creates a new instance to export to excel.
		/// </summary>
		public ExcelExportManager(string workSheetName) : base(workSheetName)
		{
		}

		/// <summary>
		/// Saves the the data to file - opening save dialog.
		/// </summary>
		/// <param name="fileName">filename shown in save dialog</param>
		public async Task SaveToFile(string fileName)
		{
			Guard.NotNullOrWhiteSpace(fileName, nameof(fileName));

			SaveFileDialog dlg = new SaveFileDialog();
			// The filter offers only xlsx, matching the save format below.
			dlg.Filter = "Excel (*.xlsx)|*.xlsx";
			dlg.FileName = fileName;

			if (dlg.ShowDialog() == true)
			{
				// FileMode.Create overwrites an existing file the user chose in the dialog.
				using (var stream = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create))
				{
					await Book.SaveDocumentAsync(stream, DocumentFormat.Xlsx);
				}
			}
		}
	}
}
