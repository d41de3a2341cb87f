// Stand-in helper for saving a DevExpress rich text document (v22.1) as a Word file: writes a minimal OpenXml
// (.docx) package with one paragraph per line of the document's text.
using System;
using System.IO;
using System.IO.Packaging;
using System.Xml.Linq;

namespace DevExpress.XtraRichEdit.Internal
{
    internal static class OpenXmlWriter
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public static void Write(Stream stream, string text)
        {
            using (var buffer = new MemoryStream())
            {
                using (var package = Package.Open(buffer, FileMode.Create, FileAccess.ReadWrite))
                {
                    var partUri = new Uri("/word/document.xml", UriKind.Relative);
                    var part = package.CreatePart(partUri, "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml", CompressionOption.Normal);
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

                    using (var partStream = part.GetStream(FileMode.Create, FileAccess.Write))
                        new XDocument(new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W), body)).Save(partStream);

                    package.CreateRelationship(partUri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument");
                }

                buffer.Position = 0;
                buffer.CopyTo(stream);
            }
        }
    }
}
