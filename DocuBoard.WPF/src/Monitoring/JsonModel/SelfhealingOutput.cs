/*
 * Data contract with a single serializable Message member for self-healing output.
 */
using System.Runtime.Serialization;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.JsonModel
{
    [DataContract]
    public class SelfhealingOutput
    {
        [DataMember]
        public string Message { get; set; }
    }
}
