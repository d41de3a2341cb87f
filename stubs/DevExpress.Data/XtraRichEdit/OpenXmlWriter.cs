// Stand-in helper for saving a DevExpress rich text document (v22.1) as a Word file: writes a minimal OpenXml
// (.docx) package with one paragraph per line of the document's text.
using System.IO;
using System.Xml.Linq;
using DevExpress.Internal;

namespace DevExpress.XtraRichEdit.Internal
{
    internal static class OpenXmlWriter
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public static void Write(Stream stream, string text)
        {
            var body = new XElement(W + "body");
            foreach (var line in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
            {
                var run = new XElement(W + "r");
                var cells = line.Split('\t');
                for (var index = 0; index < cells.Length; index++)
                {
                    if (index > 0)
                        run.Add(new XElement(W + "tab"));
                    run.Add(new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), cells[index]));
                }

                body.Add(new XElement(W + "p", run));
            }

            var package = new OpenXmlPackage();
            package.AddPart("/word/document.xml", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml",
                new XDocument(new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W), body)));
            package.AddRelationship("/", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument", "word/document.xml");
            package.Save(stream);
        }
    }
}
