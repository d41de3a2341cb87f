using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring.Bundle;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment
{
    public class MonConditionalAssignmentFilterConditionDTO
    {
        public int? CustomCategoryColumnI3D { get; set; }

        public CheckBundleFilterTarget FilterTarget { get; set; }

        public CheckBundleFilterType FilterType { get; set; }

        public string FilterValue { get; set; }

        public bool IsInverted { get; set; }

        public List<MonConditionalAssignmentFilterConditionDTO> ObjectToList()
        {
            return new List<MonConditionalAssignmentFilterConditionDTO> { this };
        }
    }
}
