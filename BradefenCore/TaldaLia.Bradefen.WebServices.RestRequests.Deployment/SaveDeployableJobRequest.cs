using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;

namespace TaldaLia.Bradefen.WebServices.RestRequests.Deployment
{
    public class SaveDeployableJobRequest
    {
        public List<MonConditionalAssignmentDTO> ConditionalAssignments { get; set; }

        public global::Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler.PatchManagementDeployableJobDTO Job { get; set; }
    }
}
