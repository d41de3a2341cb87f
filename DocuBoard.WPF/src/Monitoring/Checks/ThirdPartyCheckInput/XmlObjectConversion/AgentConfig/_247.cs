using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.AgentConfig
{
    [XmlRoot(ElementName = "_247")]
    public class _247
    {
        [XmlElement(ElementName = "active")]
        public bool Active { get; set; }
        [XmlElement(ElementName = "interval")]
        public string Interval { get; set; }
    }
}
