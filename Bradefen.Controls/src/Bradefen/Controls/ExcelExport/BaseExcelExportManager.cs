using Bradefen.Core;
using Bradefen.Core.Helpers;
using Bradefen.Core.IO;
using System;
using System.Linq;
using System.Windows;
using DevExpress.Spreadsheet;

namespace Bradefen.Controls.ExcelExport
{
	/// <summary>
	/// Base Manager for exporting to Excel with specific methods to fill the Excel.
	/// </summary>
	public class BaseExcelExportManager : IDisposable
	{
		/// <summary>
		/// DevExpress workbook - the Excel file
		/// </summary>
		public Workbook Book { get; private set; }
		/// <summary>
		/// DevExpress Excel worksheet - the sheet to fill
		/// </summary>
		public Worksheet Sheet { get; private set; }

		/// <summary>
		/// The row index of the worksheet - starting with 1
		/// </summary>
		protected int _currentRowIndex = 1;
		/// <summary>
		/// The column index of the worksheet - starting with 1
		/// </summary>
		protected int _currentColumnIndex = 1;

		/// <summary>
		/// Creates a new instance to export to excel.
		/// </summary>
		public BaseExcelExportManager(string workSheetName)
		{
			Guard.NotNullOrWhiteSpace(workSheetName, nameof(workSheetName));

			Book = new Workbook();
			// A new workbook always has a first sheet; it is renamed rather than adding another.
			Sheet = Book.Worksheets[0];
			Sheet.Name = workSheetName;
		}

		/// <summary>
		/// Sets the general column properties
		/// </summary>
		/// <param name="width">width of all columns (optional)</param>
		/// <param name="wrapText">if text in cell should be wrapped (optional)</param>
		public void SetGeneralColumnProperties(int? width = null, bool? wrapText = null)
		{
			if (width != null)
			{
				Sheet.Cells.ColumnWidth = width.Value;
			}

			if (wrapText != null)
			{
				Sheet.Cells.Alignment.WrapText = wrapText.Value;
			}
		}

		/// <summary>
		/// Add column value - needs to be called for every column to add value - starts at left with A
		/// More info: https://documentation.devexpress.com/WPF/402643/Spreadsheet/Examples/How-to-Create-a-New-Spreadsheet
		/// </summary>
		/// <param name="value">value to be added</param>
		/// <param name="cellModifier">action to parameterize cell (optional)</param>
		public void AddColumn(object value, Action<Cell> cellModifier = null)
		{
			if (value == null)
			{
				// Null is written as an empty string so the cell is still filled and the column
				// index advances.
				value = string.Empty;
			}

			string columnName = ExcelHelper.GetColumnName(_currentColumnIndex);
			// Addresses are A1-style, e.g. column 3, row 2 gives "C2".
			var cell = Sheet[columnName + _currentRowIndex].First();
			cell.Value = CellValue.FromObject(value);

			if (cellModifier != null)
			{
				cellModifier(cell);
			}

			// Columns advance by one per call, so values must be added in column order.
			_currentColumnIndex++;
		}

		/// <summary>
		/// Moves to the next row - must be called after AddColumn
		/// </summary>
		public void NewRow()
        {
			_currentRowIndex++;
			// Resets to column A for the next row.
			_currentColumnIndex = 1;
		}

		/// <summary>
		/// disposes the book
		/// </summary>
		public void Dispose()
		{
			// The workbook is owned by this manager; Book and Sheet must not be used after
			// disposal.
			Book?.Dispose();
		}
	}
}
