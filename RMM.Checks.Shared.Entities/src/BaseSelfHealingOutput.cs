using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities
{
    /// <summary>
    /// Self-healing output that carries only a message, written when serializing the real
    /// self-healing output failed.
    /// </summary>
    [DataContract]
    public class BaseSelfHealingOutput
    {
        [DataMember]
        public string Message { get; set; }
    }
}
