// Stand-in for DevExpress.Xpf.Spreadsheet (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the document source
// a spreadsheet control loads from and the control itself, with the members DocuBoard uses.

using System;
using System.IO;
using DevExpress.Spreadsheet;

namespace DevExpress.Xpf.Spreadsheet
{
    /// <summary>
    /// A spreadsheet document to load: the stream it is read from and its format.
    /// </summary>
    public class SpreadsheetDocumentSource
    {
        public SpreadsheetDocumentSource(Stream stream, DocumentFormat documentFormat)
        {
            Stream = stream;
            DocumentFormat = documentFormat;
        }

        public Stream Stream { get; }

        public DocumentFormat DocumentFormat { get; }
    }

    /// <summary>
    /// A spreadsheet control: it holds a workbook in Document and saves it.
    /// </summary>
    public class SpreadsheetControl : IDisposable
    {
        public Workbook Document { get; } = new Workbook();

        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            Document.SaveDocument(stream, format);
        }

        public void Dispose()
        {
            Document.Dispose();
        }
    }
}
