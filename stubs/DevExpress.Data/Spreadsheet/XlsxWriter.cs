// Stand-in helper for saving a DevExpress spreadsheet workbook (v22.1) as .xlsx: writes an OpenXml package with
// the sheets' cell values (inline strings, numbers, booleans, dates as serial numbers) and column widths.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Internal;

namespace DevExpress.Spreadsheet
{
    internal static class XlsxWriter
    {
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace Relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string WorksheetRelationship = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet";
        private const string StylesRelationship = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles";

        // Document units (1/300 inch) per character width unit of Excel's default font (about 7 pixels at 96 dpi).
        private const double DocumentUnitsPerCharacter = 7 * 300d / 96d;

        public static void Write(Stream stream, Workbook workbook)
        {
            var package = new OpenXmlPackage();
            package.AddRelationship("/", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument", "xl/workbook.xml");
            package.AddPart("/xl/styles.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml", StylesDocument());
            package.AddRelationship("/xl/workbook.xml", StylesRelationship, "styles.xml");

            var sheets = new XElement(Main + "sheets");
            var sheetNumber = 0;
            foreach (var worksheet in workbook.Worksheets)
            {
                sheetNumber++;
                package.AddPart($"/xl/worksheets/sheet{sheetNumber}.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml", SheetDocument(worksheet));
                var relationshipId = package.AddRelationship("/xl/workbook.xml", WorksheetRelationship, $"worksheets/sheet{sheetNumber}.xml");
                sheets.Add(new XElement(Main + "sheet",
                    new XAttribute("name", worksheet.Name),
                    new XAttribute("sheetId", sheetNumber),
                    new XAttribute(Relationships + "id", relationshipId)));
            }

            var activeTab = workbook.Worksheets.ToList().IndexOf(workbook.Worksheets.ActiveWorksheet);
            package.AddPart("/xl/workbook.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml", new XDocument(new XElement(Main + "workbook",
                new XAttribute(XNamespace.Xmlns + "r", Relationships),
                new XElement(Main + "bookViews", new XElement(Main + "workbookView", new XAttribute("activeTab", Math.Max(0, activeTab)))),
                sheets)));
            package.Save(stream);
        }

        private static XDocument SheetDocument(Worksheet worksheet)
        {
            var sheet = new XElement(Main + "worksheet");
            var widths = worksheet.ColumnWidths.OrderBy(pair => pair.Key).ToList();
            if (widths.Count > 0)
            {
                sheet.Add(new XElement(Main + "cols", widths.Select(pair => new XElement(Main + "col",
                    new XAttribute("min", pair.Key + 1),
                    new XAttribute("max", pair.Key + 1),
                    new XAttribute("width", (pair.Value / DocumentUnitsPerCharacter).ToString("0.##", CultureInfo.InvariantCulture)),
                    new XAttribute("customWidth", 1)))));
            }

            var sheetData = new XElement(Main + "sheetData");
            foreach (var row in worksheet.UsedCells.GroupBy(cell => cell.TopRowIndex).OrderBy(group => group.Key))
            {
                sheetData.Add(new XElement(Main + "row",
                    new XAttribute("r", row.Key + 1),
                    row.OrderBy(cell => cell.LeftColumnIndex).Select(CellElement)));
            }

            sheet.Add(sheetData);
            return new XDocument(sheet);
        }

        private static XElement CellElement(Cell cell)
        {
            var reference = Worksheet.ColumnNameFromIndex(cell.LeftColumnIndex) + (cell.TopRowIndex + 1).ToString(CultureInfo.InvariantCulture);
            var element = new XElement(Main + "c", new XAttribute("r", reference));
            switch (cell.Value.Value)
            {
                case double number:
                    element.Add(new XElement(Main + "v", number.ToString("R", CultureInfo.InvariantCulture)));
                    break;
                case bool flag:
                    element.Add(new XAttribute("t", "b"), new XElement(Main + "v", flag ? "1" : "0"));
                    break;
                case DateTime date:
                    element.Add(new XAttribute("s", 1), new XElement(Main + "v", date.ToOADate().ToString("R", CultureInfo.InvariantCulture)));
                    break;
                default:
                    element.Add(new XAttribute("t", "inlineStr"),
                        new XElement(Main + "is", new XElement(Main + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), cell.Value.ToString())));
                    break;
            }

            return element;
        }

        /// <summary>Style 0 is the default, style 1 a date-time format for date cells.</summary>
        private static XDocument StylesDocument()
        {
            return new XDocument(new XElement(Main + "styleSheet",
                new XElement(Main + "fonts", new XAttribute("count", 1), new XElement(Main + "font", new XElement(Main + "sz", new XAttribute("val", 11)), new XElement(Main + "name", new XAttribute("val", "Calibri")))),
                new XElement(Main + "fills", new XAttribute("count", 1), new XElement(Main + "fill", new XElement(Main + "patternFill", new XAttribute("patternType", "none")))),
                new XElement(Main + "borders", new XAttribute("count", 1), new XElement(Main + "border")),
                new XElement(Main + "cellStyleXfs", new XAttribute("count", 1), new XElement(Main + "xf")),
                new XElement(Main + "cellXfs", new XAttribute("count", 2),
                    new XElement(Main + "xf"),
                    new XElement(Main + "xf", new XAttribute("numFmtId", 22), new XAttribute("applyNumberFormat", 1)))));
        }
    }
}
