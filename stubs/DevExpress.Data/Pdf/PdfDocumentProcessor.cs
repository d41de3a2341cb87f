// Stand-in for DevExpress.Pdf.PdfDocumentProcessor (DevExpress v22.1): loads and saves a PDF's bytes and answers
// its page and text queries. No PDF engine exists here: a loaded document has one page and no text.
using System;
using System.Collections.Generic;
using System.IO;

namespace DevExpress.Pdf
{
    public class PdfDocumentProcessor : IDisposable
    {
        private byte[] _data;

        public PdfDocument Document { get; private set; }

        public void LoadDocument(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            _data = copy.ToArray();
            Document = new PdfDocument { Pages = new List<PdfPage> { new PdfPage() } };
        }

        public void SaveDocument(Stream stream)
        {
            stream.Write(_data, 0, _data.Length);
        }

        public string GetPageText(int pageNumber) => string.Empty;

        public string GetText(PdfDocumentArea area) => string.Empty;

        public void Dispose()
        {
        }
    }

    public class PdfDocument
    {
        public IList<PdfPage> Pages { get; set; }
    }

    public class PdfPage
    {
    }

    public class PdfSelectionContent
    {
        public string Text { get; set; }
    }

    public class PdfRectangle
    {
        public PdfRectangle(double left, double bottom, double right, double top)
        {
            Left = left;
            Bottom = bottom;
            Right = right;
            Top = top;
        }

        public double Left { get; }
        public double Bottom { get; }
        public double Right { get; }
        public double Top { get; }
    }

    public class PdfDocumentArea
    {
        public PdfDocumentArea(int pageNumber, PdfRectangle area)
        {
            PageNumber = pageNumber;
            Area = area;
        }

        public int PageNumber { get; }
        public PdfRectangle Area { get; }
    }
}
