using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;

namespace TaldaLia.Bradefen.WebServices.RestRequests.RmmAgent
{
    public class SaveAgentShortcutRequest
    {
        public object AgentShortcut { get; set; }

        public List<MonConditionalAssignmentDTO> ConditionalAssignments { get; set; }
    }
}
