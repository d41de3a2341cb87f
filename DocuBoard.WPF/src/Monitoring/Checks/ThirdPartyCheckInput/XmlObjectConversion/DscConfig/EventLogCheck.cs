using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig
{
    /// <summary>
    /// A DSC event log check reads as the 24/7 one; its own XML type name keeps the two apart for the XmlSerializer.
    /// </summary>
    [XmlType("DscEventLogCheck")]
    public class EventLogCheck : Config247.EventLogCheck
    {
    }
}
