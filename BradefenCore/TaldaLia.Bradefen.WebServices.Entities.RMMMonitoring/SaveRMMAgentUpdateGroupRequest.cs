using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class SaveRMMAgentUpdateGroupRequest
    {
        public RMMAgentUpdateGroupDTO AgentUpdateGroup { get; set; }

        public List<MonConditionalAssignmentDTO> ConditionalAssignments { get; set; }
    }
}
