using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig
{
    [XmlRoot(ElementName = "failedlogincheck")]
    public class FailedLoginCheck : BaseCheck
    {
        [XmlElement(ElementName = "logfails")]
        public string LogFails { get; set; }
    }
}
