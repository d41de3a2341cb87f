/*
 * Holds one scheduledtask entry read by XmlSerializer, with each child element mapped to a string
 * property and uid taken from an attribute. Values such as timeout and the dates stay as raw text,
 * so any parsing is left to the code that reads them.
 */
using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.StConfig
{
    [XmlRoot(ElementName = "scheduledtask")]
    public class StConfigScheduledTask
    {
        /// <summary>
        /// A child element missing from the XML leaves its property null.
        /// </summary>
        [XmlElement(ElementName = "descriptivename")]
        public string Descriptivename { get; set; }
        [XmlElement(ElementName = "scriptname")]
        public string Scriptname { get; set; }
        [XmlElement(ElementName = "scriptlanguage")]
        public string Scriptlanguage { get; set; }
        [XmlElement(ElementName = "schedule")]
        public string Schedule { get; set; }
        [XmlElement(ElementName = "options")]
        public string Options { get; set; }
        [XmlElement(ElementName = "timeout")]
        public string Timeout { get; set; }
        [XmlElement(ElementName = "startdate")]
        public string Startdate { get; set; }
        [XmlElement(ElementName = "enddate")]
        public string Enddate { get; set; }
        [XmlElement(ElementName = "arguments")]
        public string Arguments { get; set; }
        [XmlElement(ElementName = "encodedarguments")]
        public string Encodedarguments { get; set; }
        /// <summary>
        /// Taken from the uid attribute on scheduledtask itself rather than from a child element.
        /// </summary>
        [XmlAttribute(AttributeName = "uid")]
        public string Uid { get; set; }
    }
}
