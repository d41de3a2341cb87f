using System.Collections.Generic;
using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    /// <summary>
    /// The 24/7 configuration: repeated check elements directly under checks.
    /// </summary>
    [XmlRoot(ElementName = "checks")]
    public class _247Checks
    {
        [XmlElement(ElementName = "drivespacecheck")]
        public List<DriveSpaceCheck> DriveSpaceCheck { get; set; }
        [XmlElement(ElementName = "perfcountercheck")]
        public List<PerfCounterCheck> PerfCounterCheck { get; set; }
        [XmlElement(ElementName = "pingcheck")]
        public List<PingCheck> PingCheck { get; set; }
        [XmlElement(ElementName = "webpagecheck")]
        public List<WebPageCheck> WebPageCheck { get; set; }
        [XmlElement(ElementName = "winservicecheck")]
        public List<WinServiceCheck> WinServiceCheck { get; set; }
        [XmlElement(ElementName = "filesizecheck")]
        public List<FileSizeCheck> FileSizeCheck { get; set; }
        [XmlElement(ElementName = "eventlogcheck")]
        public List<EventLogCheck> EventLogCheck { get; set; }
        [XmlElement(ElementName = "scriptcheck")]
        public List<ScriptCheck> ScriptCheck { get; set; }
    }
}
