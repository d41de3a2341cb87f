using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig
{
    [XmlRoot(ElementName = "avupdatecheck")]
    public class AVUpdateCheck : BaseCheck
    {
        [XmlElement(ElementName = "avproduct")]
        public string AVProduct { get; set; }
    }
}
