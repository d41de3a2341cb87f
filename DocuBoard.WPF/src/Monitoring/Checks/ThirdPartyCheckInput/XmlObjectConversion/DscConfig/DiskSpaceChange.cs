using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig
{
    [XmlRoot(ElementName = "diskspacechange")]
    public class DiskSpaceChange : BaseCheck
    {
        [XmlElement(ElementName = "driveletter")]
        public string DriveLetter { get; set; }
        [XmlElement(ElementName = "threshold")]
        public string Threshold { get; set; }
    }
}
