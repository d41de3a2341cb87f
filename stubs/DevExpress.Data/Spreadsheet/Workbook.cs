// Stand-in for the spreadsheet document API of DevExpress v22.1 (DevExpress.Spreadsheet): Workbook, worksheets,
// cells and ranges addressed in A1 style. The stand-in keeps cell values (and column widths) and writes them as an
// .xlsx file; other formatting (fonts, fills, borders, print options, pictures) is kept as data only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat
    {
        Undefined = 0,
        Xlsx = 1
    }

    public enum PageOrientation
    {
        Default = 0,
        Portrait = 1,
        Landscape = 2
    }

    public enum SpreadsheetFontStyle
    {
        Regular = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3
    }

    public enum BorderLineStyle
    {
        None = 0,
        Thin = 1,
        Medium = 2,
        Dashed = 3,
        Dotted = 4,
        Thick = 5,
        Double = 6
    }

    /// <summary>The value of a cell: empty, text, number, boolean or date.</summary>
    public class CellValue
    {
        private CellValue(object value)
        {
            Value = value;
        }

        internal static CellValue Empty { get; } = new CellValue(null);

        internal object Value { get; }

        internal bool IsEmpty => Value == null;

        public static CellValue FromObject(object value)
        {
            switch (value)
            {
                case null:
                    return Empty;
                case CellValue cellValue:
                    return cellValue;
                case string text:
                    return new CellValue(text);
                case bool flag:
                    return new CellValue(flag);
                case DateTime date:
                    return new CellValue(date);
                case char character:
                    return new CellValue(character.ToString());
                case Enum enumValue:
                    return new CellValue(enumValue.ToString());
                case IConvertible convertible when IsNumber(value):
                    return new CellValue(convertible.ToDouble(CultureInfo.InvariantCulture));
                default:
                    return new CellValue(value.ToString());
            }
        }

        private static bool IsNumber(object value)
        {
            return value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint ||
                   value is long || value is ulong || value is float || value is double || value is decimal;
        }

        public static implicit operator CellValue(string value) => FromObject(value);

        public static implicit operator CellValue(double value) => FromObject(value);

        public static implicit operator CellValue(int value) => FromObject(value);

        public static implicit operator CellValue(bool value) => FromObject(value);

        public static implicit operator CellValue(DateTime value) => FromObject(value);

        public static implicit operator CellValue(DateTime? value) => FromObject(value);

        public override string ToString()
        {
            return Value is DateTime date ? date.ToString(CultureInfo.CurrentCulture) : Convert.ToString(Value, CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }

    public class SpreadsheetFont
    {
        public bool Bold { get; set; }

        public SpreadsheetFontStyle FontStyle { get; set; }
    }

    public class Alignment
    {
        public bool WrapText { get; set; }
    }

    public class Border
    {
        public Color Color { get; set; }

        public BorderLineStyle LineStyle { get; set; }
    }

    public class Borders
    {
        public Border BottomBorder { get; } = new Border();
    }

    /// <summary>A rectangle of cells (A1, A1:D4 or a whole column A:A).</summary>
    public class CellRange : IEnumerable<Cell>
    {
        internal CellRange(Worksheet worksheet, int topRow, int leftColumn, int bottomRow, int rightColumn)
        {
            Worksheet = worksheet;
            TopRowIndex = topRow;
            LeftColumnIndex = leftColumn;
            BottomRowIndex = bottomRow;
            RightColumnIndex = rightColumn;
        }

        internal Worksheet Worksheet { get; }

        internal int TopRowIndex { get; }

        internal int LeftColumnIndex { get; }

        internal int BottomRowIndex { get; }

        internal int RightColumnIndex { get; }

        public SpreadsheetFont Font { get; } = new SpreadsheetFont();

        public Alignment Alignment { get; } = new Alignment();

        public Borders Borders { get; } = new Borders();

        public Color FillColor { get; set; }

        /// <summary>Reads the value of the first cell; setting writes every cell of the range.</summary>
        public CellValue Value
        {
            get => Worksheet.GetCell(TopRowIndex, LeftColumnIndex).Value;
            set
            {
                foreach (var cell in this)
                    cell.Value = value;
            }
        }

        /// <summary>Sets the width of the range's columns.</summary>
        public double ColumnWidth
        {
            get => Worksheet.GetColumnWidth(LeftColumnIndex);
            set
            {
                for (var column = LeftColumnIndex; column <= RightColumnIndex; column++)
                    Worksheet.SetColumnWidth(column, value);
            }
        }

        /// <summary>Marks the rows of the range as a group (kept as data).</summary>
        public void GroupRows(bool collapse)
        {
            Worksheet.RowGroups.Add(Tuple.Create(TopRowIndex, BottomRowIndex, collapse));
        }

        /// <summary>The cells of the range; a whole-column range yields the rows in use.</summary>
        public IEnumerator<Cell> GetEnumerator()
        {
            var bottom = BottomRowIndex == Worksheet.LastRowIndex ? Math.Max(TopRowIndex, Worksheet.UsedBottomRow) : BottomRowIndex;
            for (var row = TopRowIndex; row <= bottom; row++)
            {
                for (var column = LeftColumnIndex; column <= RightColumnIndex; column++)
                    yield return Worksheet.GetCell(row, column);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Cell : CellRange
    {
        private CellValue _value = CellValue.Empty;

        internal Cell(Worksheet worksheet, int row, int column)
            : base(worksheet, row, column, row, column)
        {
        }

        public new CellValue Value
        {
            get => _value;
            set => _value = value ?? CellValue.Empty;
        }
    }

    public class Column
    {
        private readonly Worksheet _worksheet;
        private readonly int _index;

        internal Column(Worksheet worksheet, int index)
        {
            _worksheet = worksheet;
            _index = index;
        }

        /// <summary>The width in characters of the default font.</summary>
        public double WidthInCharacters
        {
            get => _worksheet.GetColumnWidthInCharacters(_index);
            set => _worksheet.SetColumnWidthInCharacters(_index, value);
        }
    }

    public class ColumnCollection
    {
        private readonly Worksheet _worksheet;

        internal ColumnCollection(Worksheet worksheet)
        {
            _worksheet = worksheet;
        }

        public Column this[string columnHeading] => new Column(_worksheet, Worksheet.ColumnIndexFromName(columnHeading));
    }

    public class WorksheetPrintOptions
    {
        public bool FitToPage { get; set; }

        public int FitToWidth { get; set; }

        public int FitToHeight { get; set; }
    }

    public class WorksheetView
    {
        public PageOrientation Orientation { get; set; }
    }

    public class Picture
    {
        internal Picture(Image image, CellRange topLeftCell)
        {
            Image = image;
            TopLeftCell = topLeftCell;
        }

        internal Image Image { get; }

        internal CellRange TopLeftCell { get; }
    }

    public class PictureCollection : IEnumerable<Picture>
    {
        private readonly List<Picture> _pictures = new List<Picture>();

        public Picture AddPicture(Image image, CellRange topLeftCell)
        {
            var picture = new Picture(image, topLeftCell);
            _pictures.Add(picture);
            return picture;
        }

        public IEnumerator<Picture> GetEnumerator() => _pictures.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RangeProvider
    {
        private readonly Worksheet _worksheet;

        internal RangeProvider(Worksheet worksheet)
        {
            _worksheet = worksheet;
        }

        public CellRange this[string reference] => _worksheet.ParseRange(reference);
    }

    /// <summary>All cells of a worksheet; settings made here apply to every column.</summary>
    public class CellCollection : CellRange
    {
        internal CellCollection(Worksheet worksheet)
            : base(worksheet, 0, 0, Worksheet.LastRowIndex, Worksheet.LastColumnIndex)
        {
        }

        public CellRange this[string reference] => Worksheet.ParseRange(reference);

        public new double ColumnWidth
        {
            get => Worksheet.DefaultColumnWidth;
            set => Worksheet.DefaultColumnWidth = value;
        }
    }

    public class Worksheet
    {
        internal const int LastRowIndex = 1048575;
        internal const int LastColumnIndex = 16383;

        // Widths are in document units (1/300 inch); one character of the default font is about 7 pixels.
        private const double DocumentUnitsPerCharacter = 7 * 300d / 96d;

        private static readonly Regex ReferencePattern = new Regex(@"^\s*(?<c1>[A-Za-z]{1,3})(?<r1>\d*)(:(?<c2>[A-Za-z]{1,3})(?<r2>\d*))?\s*$");

        private readonly Dictionary<long, Cell> _cells = new Dictionary<long, Cell>();
        private readonly Dictionary<int, double> _columnWidths = new Dictionary<int, double>();

        internal Worksheet(string name)
        {
            Name = name;
            Cells = new CellCollection(this);
            Columns = new ColumnCollection(this);
            Range = new RangeProvider(this);
        }

        public string Name { get; set; }

        public CellCollection Cells { get; }

        public ColumnCollection Columns { get; }

        public RangeProvider Range { get; }

        public PictureCollection Pictures { get; } = new PictureCollection();

        public WorksheetPrintOptions PrintOptions { get; } = new WorksheetPrintOptions();

        public WorksheetView ActiveView { get; } = new WorksheetView();

        public CellRange this[string reference] => ParseRange(reference);

        internal double DefaultColumnWidth { get; set; }

        internal List<Tuple<int, int, bool>> RowGroups { get; } = new List<Tuple<int, int, bool>>();

        internal int UsedBottomRow => _cells.Count == 0 ? 0 : _cells.Values.Max(cell => cell.TopRowIndex);

        internal IEnumerable<Cell> UsedCells => _cells.Values.Where(cell => !cell.Value.IsEmpty);

        /// <summary>Writes a data table into the sheet from the given cell on (with the column names first when asked).</summary>
        public void Import(DataTable source, bool addHeader, int firstRowIndex, int firstColumnIndex)
        {
            var row = firstRowIndex;
            if (addHeader)
            {
                for (var column = 0; column < source.Columns.Count; column++)
                    GetCell(row, firstColumnIndex + column).Value = source.Columns[column].ColumnName;
                row++;
            }

            foreach (DataRow dataRow in source.Rows)
            {
                for (var column = 0; column < source.Columns.Count; column++)
                    GetCell(row, firstColumnIndex + column).Value = CellValue.FromObject(dataRow[column] == DBNull.Value ? null : dataRow[column]);
                row++;
            }
        }

        internal Cell GetCell(int row, int column)
        {
            var key = ((long)row << 16) | (uint)column;
            if (!_cells.TryGetValue(key, out var cell))
            {
                cell = new Cell(this, row, column);
                _cells.Add(key, cell);
            }

            return cell;
        }

        internal double GetColumnWidth(int column) => _columnWidths.TryGetValue(column, out var width) ? width : DefaultColumnWidth;

        internal void SetColumnWidth(int column, double width) => _columnWidths[column] = width;

        internal double GetColumnWidthInCharacters(int column) => GetColumnWidth(column) / DocumentUnitsPerCharacter;

        internal void SetColumnWidthInCharacters(int column, double characters) => SetColumnWidth(column, characters * DocumentUnitsPerCharacter);

        internal IEnumerable<KeyValuePair<int, double>> ColumnWidths => _columnWidths;

        internal CellRange ParseRange(string reference)
        {
            var match = ReferencePattern.Match(reference ?? string.Empty);
            if (!match.Success)
                throw new ArgumentException($"'{reference}' is not a cell reference.", nameof(reference));

            var leftColumn = ColumnIndexFromName(match.Groups["c1"].Value);
            var topRow = match.Groups["r1"].Value.Length == 0 ? 0 : int.Parse(match.Groups["r1"].Value, CultureInfo.InvariantCulture) - 1;
            var wholeColumn = match.Groups["r1"].Value.Length == 0;
            if (!match.Groups["c2"].Success)
                return wholeColumn ? new CellRange(this, 0, leftColumn, LastRowIndex, leftColumn) : GetCell(topRow, leftColumn);

            var rightColumn = ColumnIndexFromName(match.Groups["c2"].Value);
            var bottomRow = match.Groups["r2"].Value.Length == 0 ? LastRowIndex : int.Parse(match.Groups["r2"].Value, CultureInfo.InvariantCulture) - 1;
            return new CellRange(this, Math.Min(topRow, bottomRow), Math.Min(leftColumn, rightColumn), Math.Max(topRow, bottomRow), Math.Max(leftColumn, rightColumn));
        }

        internal static int ColumnIndexFromName(string name)
        {
            var index = 0;
            foreach (var c in name.ToUpperInvariant())
                index = index * 26 + (c - 'A' + 1);
            return index - 1;
        }

        internal static string ColumnNameFromIndex(int index)
        {
            var name = string.Empty;
            for (index++; index > 0; index = (index - 1) / 26)
                name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> _worksheets = new List<Worksheet>();
        private Worksheet _activeWorksheet;

        internal WorksheetCollection()
        {
            _worksheets.Add(new Worksheet("Sheet1"));
        }

        public int Count => _worksheets.Count;

        public Worksheet this[int index] => _worksheets[index];

        public Worksheet ActiveWorksheet
        {
            get => _activeWorksheet ?? _worksheets.FirstOrDefault();
            set => _activeWorksheet = value;
        }

        public Worksheet Add(string name)
        {
            return Insert(_worksheets.Count, name);
        }

        public Worksheet Insert(int index, string name)
        {
            if (_worksheets.Any(sheet => string.Equals(sheet.Name, name, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException($"A worksheet named '{name}' already exists.", nameof(name));

            var worksheet = new Worksheet(name);
            _worksheets.Insert(index, worksheet);
            return worksheet;
        }

        public void RemoveAt(int index)
        {
            if (_worksheets.Count == 1)
                throw new InvalidOperationException("A workbook must keep at least one worksheet.");

            if (ReferenceEquals(_activeWorksheet, _worksheets[index]))
                _activeWorksheet = null;
            _worksheets.RemoveAt(index);
        }

        public IEnumerator<Worksheet> GetEnumerator() => _worksheets.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Workbook : IDisposable
    {
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            using (var stream = File.Create(fileName))
                SaveDocument(stream, format);
        }

        public byte[] SaveDocument(DocumentFormat format)
        {
            using (var stream = new MemoryStream())
            {
                SaveDocument(stream, format);
                return stream.ToArray();
            }
        }

        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            if (format != DocumentFormat.Xlsx)
                throw new NotSupportedException($"The format {format} cannot be written.");

            XlsxWriter.Write(stream, this);
        }

        public Task SaveDocumentAsync(Stream stream, DocumentFormat format)
        {
            SaveDocument(stream, format);
            return Task.CompletedTask;
        }

        public void Dispose()
        {
        }
    }
}
