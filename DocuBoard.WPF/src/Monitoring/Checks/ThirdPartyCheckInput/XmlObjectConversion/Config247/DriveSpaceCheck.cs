using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    [XmlRoot(ElementName = "drivespacecheck")]
    public class DriveSpaceCheck : BaseCheck
    {
        [XmlElement(ElementName = "driveletter")]
        public string DriveLetter { get; set; }
        [XmlElement(ElementName = "freespace")]
        public string FreeSpace { get; set; }
        [XmlElement(ElementName = "spaceunits")]
        public string SpaceUnits { get; set; }
    }
}
