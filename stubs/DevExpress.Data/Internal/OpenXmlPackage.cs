// Stand-in helper shared by the DevExpress v22.1 document stand-ins (rich text and spreadsheet): writes an OpenXml
// package (a zip of XML parts with [Content_Types].xml and relationship parts) without WPF's System.IO.Packaging.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.Internal
{
    internal sealed class OpenXmlPackage
    {
        private static readonly XNamespace ContentTypes = "http://schemas.openxmlformats.org/package/2006/content-types";
        private static readonly XNamespace PackageRelationships = "http://schemas.openxmlformats.org/package/2006/relationships";

        private readonly List<(string Path, string ContentType, XDocument Content)> _parts = new List<(string, string, XDocument)>();
        private readonly Dictionary<string, List<(string Id, string Type, string Target)>> _relationships = new Dictionary<string, List<(string, string, string)>>();

        /// <summary>Adds a part at a path such as "/xl/workbook.xml".</summary>
        public void AddPart(string path, string contentType, XDocument content)
        {
            _parts.Add((path, contentType, content));
        }

        /// <summary>Adds a relationship from a part ("/" for the package) to a target relative to that part; returns its id.</summary>
        public string AddRelationship(string sourcePath, string type, string target)
        {
            if (!_relationships.TryGetValue(sourcePath, out var list))
            {
                list = new List<(string, string, string)>();
                _relationships.Add(sourcePath, list);
            }

            var id = "rId" + (list.Count + 1);
            list.Add((id, type, target));
            return id;
        }

        public void Save(Stream stream)
        {
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                var types = new XElement(ContentTypes + "Types",
                    new XElement(ContentTypes + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                    new XElement(ContentTypes + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                    _parts.Select(part => new XElement(ContentTypes + "Override", new XAttribute("PartName", part.Path), new XAttribute("ContentType", part.ContentType))));
                Write(archive, "[Content_Types].xml", new XDocument(types));

                foreach (var part in _parts)
                    Write(archive, part.Path.TrimStart('/'), part.Content);

                foreach (var source in _relationships)
                {
                    var directory = source.Key == "/" ? string.Empty : source.Key.Substring(1, source.Key.LastIndexOf('/'));
                    var name = source.Key == "/" ? string.Empty : source.Key.Substring(source.Key.LastIndexOf('/') + 1);
                    var relationships = new XElement(PackageRelationships + "Relationships",
                        source.Value.Select(relationship => new XElement(PackageRelationships + "Relationship",
                            new XAttribute("Id", relationship.Id),
                            new XAttribute("Type", relationship.Type),
                            new XAttribute("Target", relationship.Target))));
                    Write(archive, directory + "_rels/" + name + ".rels", new XDocument(relationships));
                }
            }
        }

        private static void Write(ZipArchive archive, string entryName, XDocument content)
        {
            using (var entryStream = archive.CreateEntry(entryName, CompressionLevel.Optimal).Open())
                content.Save(entryStream);
        }
    }
}
