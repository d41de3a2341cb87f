using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;

namespace TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring
{
    public class SaveMonJobRequest
    {
        public List<MonConditionalAssignmentDTO> ConditionalAssignments { get; set; }

        public MonJobDTO Job { get; set; }

        public List<SaveMonJobRequest> ObjectToList()
        {
            return new List<SaveMonJobRequest> { this };
        }
    }
}
