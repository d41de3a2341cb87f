/*
 * Serializable message carrying a list of agent shortcuts, named like the AgentUIHub
 * AgentShortcutsChanged constant.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;

namespace RMM.Agent.Shared.Requests
{
    [DataContractAttribute]
    public class AgentShortcutsChanged
    {
        [DataMember]
        public List<AgentShortcutDTO> AgentShortcuts{get; set;}
    }
}
