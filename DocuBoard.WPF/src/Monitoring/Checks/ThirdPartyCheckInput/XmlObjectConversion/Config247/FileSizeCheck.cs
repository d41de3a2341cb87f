using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    [XmlRoot(ElementName = "filesizecheck")]
    public class FileSizeCheck : BaseCheck
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "include")]
        public string Include { get; set; }
        [XmlElement(ElementName = "threshold")]
        public string Threshold { get; set; }
        [XmlElement(ElementName = "units")]
        public string Units { get; set; }
    }
}
