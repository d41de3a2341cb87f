using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig
{
    /// <summary>
    /// A DSC script check reads as the 24/7 one; its own XML type name keeps the two apart for the XmlSerializer.
    /// </summary>
    [XmlType("DscScriptCheck")]
    public class ScriptCheck : Config247.ScriptCheck
    {
    }
}
