using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    [XmlRoot(ElementName = "webpagecheck")]
    public class WebPageCheck : BaseCheck
    {
        [XmlElement(ElementName = "url")]
        public string Url { get; set; }
        [XmlElement(ElementName = "failcount")]
        public string FailCount { get; set; }
    }
}
