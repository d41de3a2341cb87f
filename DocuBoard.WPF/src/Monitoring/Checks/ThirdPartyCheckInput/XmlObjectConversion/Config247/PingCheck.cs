using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    [XmlRoot(ElementName = "pingcheck")]
    public class PingCheck : BaseCheck
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "pinghost")]
        public string Pinghost { get; set; }
        [XmlElement(ElementName = "failcount")]
        public string FailCount { get; set; }
    }
}
