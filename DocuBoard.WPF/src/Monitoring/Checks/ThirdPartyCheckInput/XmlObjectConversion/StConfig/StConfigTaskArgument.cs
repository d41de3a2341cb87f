/*
 * Data contract for a name and value pair, where the lowercase property names become the
 * serialized member names.
 */
using System.Runtime.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.StConfig
{
    [DataContract]
    public class StConfigTaskArgument
    {
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string value { get; set; }
    }
}
