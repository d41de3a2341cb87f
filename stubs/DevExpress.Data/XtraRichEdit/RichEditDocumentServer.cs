// Stand-in for DevExpress.XtraRichEdit.RichEditDocumentServer and DocumentFormat (DevExpress v22.1): a document
// without a user interface that loads and returns its content as plain text, RTF or HTML. The stand-in keeps the
// text only (see Document).
using System;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat
    {
        Undefined = 0,
        PlainText = 1,
        Rtf = 2,
        Html = 3,
        OpenXml = 4
    }

    public class RichEditDocumentServer : IDisposable
    {
        public RichEditDocumentServer()
        {
            Document = new Document();
        }

        /// <summary>Raised after content was loaded through RtfText or HtmlText.</summary>
        public event EventHandler DocumentLoaded;

        public Document Document { get; private set; }

        public string Text
        {
            get => Document.Text;
            set => Document.Text = value;
        }

        public string RtfText
        {
            get => Document.RtfText;
            set
            {
                Document.RtfText = value;
                DocumentLoaded?.Invoke(this, EventArgs.Empty);
            }
        }

        public string HtmlText
        {
            get => Document.HtmlText;
            set
            {
                Document.HtmlText = value;
                DocumentLoaded?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Replaces the document by an empty one.</summary>
        public bool CreateNewDocument(bool raiseInvalidOperationException = false)
        {
            Document = new Document();
            return true;
        }

        public void Dispose()
        {
        }
    }
}
