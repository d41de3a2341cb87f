using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment
{
    public class MonConditionalAssignmentFilterGroupDTO
    {
        public List<MonConditionalAssignmentFilterConditionDTO> Conditions { get; set; }

        public List<MonConditionalAssignmentFilterGroupDTO> Groups { get; set; }

        public object LogicalOperationType { get; set; }
    }
}
