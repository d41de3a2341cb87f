// Stand-in for DevExpress.Xpf.Spreadsheet (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the document source
// a spreadsheet control loads from, with the members DocuBoard uses.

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
}
