using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    [XmlRoot(ElementName = "perfcountercheck")]
    public class PerfCounterCheck : BaseCheck
    {
        [XmlElement(ElementName = "type")]
        public string Type { get; set; }
        [XmlElement(ElementName = "threshold1")]
        public string Threshold1 { get; set; }
    }
}
