using System.Collections.Generic;
using Bradefen.Interfaces.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;

namespace TaldaLia.Bradefen.WebServices.RestRequests.RmmAgent
{
    public class SaveAgentShortcutRequest
    {
        public AgentShortcutDTO AgentShortcut { get; set; }

        public List<MonConditionalAssignmentDTO> ConditionalAssignments { get; set; }
    }
}
