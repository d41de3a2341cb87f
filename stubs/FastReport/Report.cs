// Stand-in for FastReport.Report (FastReport .NET reporting library, not served by any registry): a report read
// from and written back to its XML form (.frx). The stand-in reads the report's parameters and its info, keeps the
// registered data, and writes the XML back with the changes. No report engine or designer exists here: Design
// reports that the designer is not available.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FastReport.Data;

namespace FastReport
{
    public class ReportInfo
    {
        private readonly XElement _reportElement;

        internal ReportInfo(XElement reportElement)
        {
            _reportElement = reportElement;
        }

        /// <summary>Free text kept with the report (attribute ReportInfo.Tag).</summary>
        public string Tag
        {
            get => (string)_reportElement.Attribute("ReportInfo.Tag");
            set => _reportElement.SetAttributeValue("ReportInfo.Tag", value);
        }
    }

    public class Report
    {
        private readonly XDocument _document;
        private readonly List<DataSet> _registeredData = new List<DataSet>();

        private Report(XDocument document)
        {
            _document = document;
            ReportInfo = new ReportInfo(document.Root);
            Parameters = new ParameterCollection(ReadParameters(document.Root.Element("Dictionary"), null));
        }

        public Report()
            : this(new XDocument(new XElement("Report", new XElement("Dictionary"))))
        {
        }

        public ReportInfo ReportInfo { get; }

        public string FileName { get; set; }

        public ParameterCollection Parameters { get; }

        /// <summary>Reads a report from its XML text.</summary>
        public static Report FromString(string utf8String)
        {
            var document = XDocument.Parse(utf8String);
            if (document.Root == null || document.Root.Name.LocalName != "Report")
                throw new FormatException("The text is not a report (root element Report expected).");

            return new Report(document);
        }

        /// <summary>Makes the tables of the data set available to the report.</summary>
        public void RegisterData(DataSet data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));

            _registeredData.Add(data);
        }

        /// <summary>Opens the report designer; there is none in this stand-in.</summary>
        public bool Design(bool modal)
        {
            throw new NotSupportedException("The report designer is not available.");
        }

        /// <summary>The report as XML text, with the current parameter expressions.</summary>
        public string SaveToString()
        {
            foreach (var parameter in Parameters.AllParameters)
                parameter.WriteTo();

            return _document.Declaration == null ? _document.ToString() : _document.Declaration + Environment.NewLine + _document;
        }

        /// <summary>The report's XML text as Base64 of its UTF-8 bytes.</summary>
        public string SaveToStringBase64()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(SaveToString()));
        }

        private static IEnumerable<Parameter> ReadParameters(XElement parent, Parameter owner)
        {
            if (parent == null)
                return Enumerable.Empty<Parameter>();

            return parent.Elements("Parameter").Select(element =>
            {
                var parameter = new Parameter(element, owner);
                parameter.Parameters.AddRange(ReadParameters(element, parameter));
                return parameter;
            }).ToList();
        }
    }
}
