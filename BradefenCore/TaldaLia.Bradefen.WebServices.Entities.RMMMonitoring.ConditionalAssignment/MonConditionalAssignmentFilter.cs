using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment
{
    public class MonConditionalAssignmentFilter
    {
        public List<int> ParentObjectI3Ds { get; set; }

        public MonConditionalAssignmentParentType ParentObjectType { get; set; }
    }
}
