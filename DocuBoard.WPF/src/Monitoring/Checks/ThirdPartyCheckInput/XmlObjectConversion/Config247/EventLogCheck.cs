using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    [XmlRoot(ElementName = "eventlogcheck")]
    public class EventLogCheck : BaseCheck
    {
        [XmlElement(ElementName = "log")]
        public string Log { get; set; }
        [XmlElement(ElementName = "ids")]
        public string IDS { get; set; }
        [XmlElement(ElementName = "flags")]
        public string Flags { get; set; }
        [XmlElement(ElementName = "source")]
        public string Source { get; set; }
        [XmlElement(ElementName = "contains")]
        public string Contains { get; set; }
    }
}
