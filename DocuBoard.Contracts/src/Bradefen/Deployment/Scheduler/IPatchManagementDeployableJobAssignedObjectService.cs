/*
 * Declares read, list save-or-update and filter-based delete for deployable-job assigned objects,
 * all asynchronous and wrapped in Result. One filter type selects records for both reading and
 * deleting, and delete answers with a list of integers.
 */
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Deployment.Scheduler
{
    public interface IPatchManagementDeployableJobAssignedObjectService
    {
        Task<Result<List<PatchManagementDeployableJobAssignedObjectDTO>>> GetAssignedObjects(PatchManagementDeployableJobAssignedObjectFilter filter);

        Task<Result<List<PatchManagementDeployableJobAssignedObjectDTO>>> SaveOrUpdateAssignedObjects(List<PatchManagementDeployableJobAssignedObjectDTO> objects);

        Task<Result<List<int>>> DeleteAssignedObjects(PatchManagementDeployableJobAssignedObjectFilter filter);
    }
}
