using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment
{
    public class MonConditionalAssignmentFilterConditionDTO
    {
        public int? CustomCategoryColumnI3D { get; set; }

        public object FilterTarget { get; set; }

        public object FilterType { get; set; }

        public string FilterValue { get; set; }

        public bool IsInverted { get; set; }

        public List<MonConditionalAssignmentFilterConditionDTO> ObjectToList()
        {
            return new List<MonConditionalAssignmentFilterConditionDTO> { this };
        }
    }
}
