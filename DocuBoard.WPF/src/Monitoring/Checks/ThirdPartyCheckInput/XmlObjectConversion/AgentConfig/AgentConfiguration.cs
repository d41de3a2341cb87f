using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.AgentConfig
{
    [XmlRoot(ElementName = "agentconfiguration")]
    public class AgentConfiguration
    {
        [XmlElement(ElementName = "_247")]
        public _247 _247 { get; set; }
    }
}
