using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    [XmlRoot(ElementName = "winservicecheck")]
    public class WinServiceCheck : BaseCheck
    {
        [XmlElement(ElementName = "servicename")]
        public string ServiceName { get; set; }
        [XmlElement(ElementName = "servicekeyname")]
        public string ServiceKeyName { get; set; }
    }
}
