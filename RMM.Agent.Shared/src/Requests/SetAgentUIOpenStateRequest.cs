/*
 * Serializable message stating whether the agent UI is closed.
 */
using System.Runtime.Serialization;

namespace RMM.Agent.Shared.Requests
{
    [DataContractAttribute]
    public class SetAgentUIOpenStateRequest
    {
        [DataMember]
        public bool IsClosed { get; set; }
    }
}
