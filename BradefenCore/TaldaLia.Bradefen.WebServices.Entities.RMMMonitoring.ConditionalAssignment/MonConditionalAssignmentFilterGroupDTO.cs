using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring.Bundle;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment
{
    public class MonConditionalAssignmentFilterGroupDTO
    {
        public List<MonConditionalAssignmentFilterConditionDTO> Conditions { get; set; }

        public List<MonConditionalAssignmentFilterGroupDTO> Groups { get; set; }

        public LogicalOperationType LogicalOperationType { get; set; }
    }
}
