using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class SaveMonCheckBundleRequest
    {
        public object CheckAssignments { get; set; }

        public object CheckBundle { get; set; }

        public List<MonConditionalAssignmentDTO> ConditionalAssignments { get; set; }

        public object DeviceAssignments { get; set; }
    }
}
