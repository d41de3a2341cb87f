using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;

namespace TaldaLia.Bradefen.WebServices.Entities.FalconSecure
{
    public class SaveFalconRolloutGroupRequest
    {
        public List<MonConditionalAssignmentDTO> ConditionalAssignments { get; set; }

        public FalconRolloutGroupDTO FalconRolloutGroup { get; set; }
    }
}
