using System.Collections.Generic;
using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig
{
    /// <summary>
    /// The DSC configuration: at most one check of each kind, script checks repeated.
    /// </summary>
    [XmlRoot(ElementName = "checks")]
    public class DscChecks
    {
        [XmlElement(ElementName = "avupdatecheck")]
        public AVUpdateCheck AVUpdateCheck { get; set; }
        [XmlElement(ElementName = "diskspacechange")]
        public DiskSpaceChange DiskSpaceChange { get; set; }
        [XmlElement(ElementName = "failedlogincheck")]
        public FailedLoginCheck FailedLoginCheck { get; set; }
        [XmlElement(ElementName = "filesizecheck")]
        public FileSizeCheck FileSizeCheck { get; set; }
        [XmlElement(ElementName = "eventlogcheck")]
        public EventLogCheck EventLogCheck { get; set; }
        [XmlElement(ElementName = "scriptcheck")]
        public List<ScriptCheck> ScriptCheck { get; set; }
    }
}
