/*
 * Forwards reads, saves and deletes of the objects assigned to patch-management deployable jobs to
 * the remote web service, wrapping each reply in a Result. Each method builds a Request holding
 * TicketManager.Ticket and its argument, awaits CallAsync on the shared
 * BradefenWebServiceInstance, and sets the Result's data only when CheckResponse accepts the
 * reply. No state is kept between calls.
 */
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using Bradefen.Host.Messages;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Deployment.Scheduler
{
    public class PatchManagementDeployableJobAssignedObjectService
        : IPatchManagementDeployableJobAssignedObjectService
    {
        public async Task<Result<List<PatchManagementDeployableJobAssignedObjectDTO>>> GetAssignedObjects(
            PatchManagementDeployableJobAssignedObjectFilter filter)
        {
            // Method names here are shorter than the service endpoints they call; for example,
            // GetAssignedObjects maps to GetPatchManagementDeployableJobAssignedObjects.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetPatchManagementDeployableJobAssignedObjects(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            var result = new Result<List<PatchManagementDeployableJobAssignedObjectDTO>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<PatchManagementDeployableJobAssignedObjectDTO>>> SaveOrUpdateAssignedObjects(
            List<PatchManagementDeployableJobAssignedObjectDTO> objects)
        {
            // All objects are sent in one request. The result list is read from the reply, so it
            // need not hold the same instances that were passed in.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdatePatchManagementDeployableJobAssignedObjects(new Request { Ticket = TicketManager.Ticket }.SetReqObject(objects)));

            var result = new Result<List<PatchManagementDeployableJobAssignedObjectDTO>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<int>>> DeleteAssignedObjects(
            PatchManagementDeployableJobAssignedObjectFilter filter)
        {
            // When CheckResponse returns false, the caller receives a Result whose integer list
            // was never set here.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeletePatchManagementDeployableJobAssignedObjects(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            var result = new Result<List<int>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }
    }
}
