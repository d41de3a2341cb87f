using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;

namespace TaldaLia.Bradefen.WebServices.RestRequests.RmmAgent
{
    public class SaveAgentShortcutRequest
    {
        public AgentShortcutDTO AgentShortcut { get; set; }

        public List<MonConditionalAssignmentDTO> ConditionalAssignments { get; set; }
    }
}
