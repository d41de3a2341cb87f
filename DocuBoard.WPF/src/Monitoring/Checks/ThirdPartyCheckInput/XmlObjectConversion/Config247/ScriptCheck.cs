using System.Collections.Generic;
using System.Xml.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247
{
    /// <summary>
    /// Script and ScriptParameters are not read from the XML; the import sets them from the matched internal script.
    /// </summary>
    [XmlRoot(ElementName = "scriptcheck")]
    public class ScriptCheck : BaseCheck
    {
        [XmlElement(ElementName = "scriptname")]
        public string Scriptname { get; set; }
        [XmlElement(ElementName = "arguments")]
        public string Arguments { get; set; }
        [XmlIgnore]
        public MonScriptDTO Script { get; set; }
        [XmlIgnore]
        public List<MonScriptParameterDTO> ScriptParameters { get; set; }
    }
}
