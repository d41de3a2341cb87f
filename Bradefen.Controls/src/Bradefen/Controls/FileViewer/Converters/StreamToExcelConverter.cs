/*
 * Wraps raw bytes in a DevExpress SpreadsheetDocumentSource for a spreadsheet viewer. Any value
 * that is not a byte array yields null.
 */
using DevExpress.Spreadsheet;
using DevExpress.Xpf.Spreadsheet;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;

namespace Bradefen.Controls.FileViewer.Converters
{
    public class StreamToExcelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            if (!(value is byte[] bytes))
            {
                return null;
            }
            // The MemoryStream is handed to the document source and not disposed here. The format
            // is always Xlsx, whatever the bytes actually contain.
            Stream stream = new MemoryStream(bytes);
            return new SpreadsheetDocumentSource(stream, DocumentFormat.Xlsx);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
        {
            throw new NotImplementedException();
        }
    }
}
