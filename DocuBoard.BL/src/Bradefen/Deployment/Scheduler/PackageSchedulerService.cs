/*
 * Forwards patch-management scheduling work to a remote web service and hands each reply back as a
 * Result. That work covers deployable jobs, their assigned packages, devices and objects, and
 * their installation histories. Every method takes one path: it builds a new Request carrying
 * TicketManager.Ticket and passes it, with the caller's filter, list or id, into a lambda given to
 * CallAsync on the shared ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance. It
 * then awaits the Response and converts it with ToResult. No method checks or changes its
 * arguments, so filtering and validation happen on the service side.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using TaldaLia.Bradefen.WebServices.RestRequests.Deployment;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen.Deployment.Scheduler
{
    /// <summary>
    /// Holds no fields; the connection and ticket come from static members, so separate instances
    /// share the same connection and ticket.
    /// </summary>
    public class PackageSchedulerService : IPackageSchedulerService
    {
        /// <summary>
        /// Returns the non-generic Result because the service reply here is a plain Response
        /// without a payload.
        /// </summary>
        public async Task<Result> DeleteDeployableJobsByFilter(PatchManagementDeployableJobFilter filter)
        {
            // The ticket is read inside the lambda, so the request carries whatever
            // TicketManager.Ticket holds when CallAsync runs the lambda, not when this method was
            // entered.
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PatchManagementDeleteDeployableJobsByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// The typed Response&lt;PatchManagementDeployableJobDTO&gt; is turned by ToResult into a
        /// Result wrapping a List of that DTO.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobDTO>>> PatchManagementGetDeployableJobsByFilter(PatchManagementDeployableJobFilter filter)
        {
            Response<PatchManagementDeployableJobDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PatchManagementGetDeployableJobsByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// The input is a list of SaveDeployableJobRequest while the output is a list of
        /// PatchManagementDeployableJobDTO. The returned jobs are therefore the service's reply,
        /// not the caller's objects echoed back.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobDTO>>> PatchManagementSaveOrUpdateDeployableJobList(List<SaveDeployableJobRequest> deployableJobs)
        {
            Response<PatchManagementDeployableJobDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PatchManagementSaveOrUpdateDeployableJobList(new Request { Ticket = TicketManager.Ticket }, deployableJobs));
            return response.ToResult();
        }

        /// <summary>
        /// Uses the same filter type as the two read methods below, so a filter built for a lookup
        /// can be reused to remove the same assignments.
        /// </summary>
        public async Task<Result> DeleteDeployableJobAssignedPackagesByFilter(PatchManagementDeployableJobAssignedPackagesFilter filter)
        {
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PatchManagementDeleteDeployableJobAssignedPackagesByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// Returns the full assignment DTOs; the overview method below takes the same filter but
        /// yields PatchManagementDeployableJobAssignedPackagesOverviewDTO items instead.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobAssignedPackagesDTO>>> GetDeployableJobAssignedPackagesByFilter(PatchManagementDeployableJobAssignedPackagesFilter filter)
        {
            Response<PatchManagementDeployableJobAssignedPackagesDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployableJobAssignedPackagesByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// Only the endpoint and the element type differ from the method above; the ticket and
        /// filter are passed the same way.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobAssignedPackagesOverviewDTO>>> GetDeployableJobAssignedPackagesOverviewByFilter(PatchManagementDeployableJobAssignedPackagesFilter filter)
        {
            Response<PatchManagementDeployableJobAssignedPackagesOverviewDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployableJobAssignedPackagesOverviewByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// The whole list goes out in one call, and the list returned is the service's reply for
        /// that call.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobAssignedPackagesDTO>>> SaveOrUpdateDeployableJobAssignedPackageList(List<PatchManagementDeployableJobAssignedPackagesDTO> packageAssignments)
        {
            Response<PatchManagementDeployableJobAssignedPackagesDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeployableJobAssignedPackageList(new Request { Ticket = TicketManager.Ticket }, packageAssignments));
            return response.ToResult();
        }

        /// <summary>
        /// Deletes installation histories matching the filter and, like the other deletes, returns
        /// no data on success.
        /// </summary>
        public async Task<Result> DeleteDeployableJobInstallationHistoriesByFilter(PatchManagementDeployableJobInstallationHistoryFilter filter)
        {
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PatchManagementDeleteDeployableJobInstallationHistoriesByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// Unlike the other deletes, this one targets a single device by the integer passed in. The
        /// value is sent unchanged, so zero or negative ids reach the service as they are.
        /// </summary>
        public async Task<Result> DeletePatchManagementDeployableJobInstallationHistoryFromDbByDeviceI3D(int deviceI3d)
        {
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PatchManagementDeleteDeployableJobInstallationHistoryFromDbByDeviceI3D(new Request { Ticket = TicketManager.Ticket }, deviceI3d));
            return response.ToResult();
        }

        /// <summary>
        /// Shares its filter type with the filtered delete above, so the same filter can list the
        /// histories that delete would remove.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobInstallationHistoryDTO>>> GetDeployableJobInstallationHistoriesByFilter(PatchManagementDeployableJobInstallationHistoryFilter filter)
        {
            Response<PatchManagementDeployableJobInstallationHistoryDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployableJobInstallationHistoriesByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// Sends the full history list in one request and returns the list from the response.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobInstallationHistoryDTO>>> SaveOrUpdateDeployableJobInstallationHistoryList(List<PatchManagementDeployableJobInstallationHistoryDTO> installationHistories)
        {
            Response<PatchManagementDeployableJobInstallationHistoryDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeployableJobInstallationHistoryList(new Request { Ticket = TicketManager.Ticket }, installationHistories));
            return response.ToResult();
        }

        /// <summary>
        /// Assigned devices have their own filter type, separate from the package and history
        /// filters.
        /// </summary>
        public async Task<Result> DeleteDeployableJobAssignedDevicesByFilter(PatchManagementDeployableJobAssignedDeviceFilter filter)
        {
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PatchManagementDeleteDeployableJobAssignedDevicesByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// Returns PatchManagementDeployableJobAssignedDeviceDTO items matching the
        /// device-assignment filter.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobAssignedDeviceDTO>>> GetDeployableJobAssignedDevicesByFilter(PatchManagementDeployableJobAssignedDeviceFilter filter)
        {
            Response<PatchManagementDeployableJobAssignedDeviceDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployableJobAssignedDevicesByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// Mirrors the package-assignment save, with device DTOs as both input and result element
        /// type.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobAssignedDeviceDTO>>> SaveOrUpdateDeployableJobAssignedDeviceList(List<PatchManagementDeployableJobAssignedDeviceDTO> deviceAssignments)
        {
            Response<PatchManagementDeployableJobAssignedDeviceDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateDeployableJobAssignedDeviceList(new Request { Ticket = TicketManager.Ticket }, deviceAssignments));
            return response.ToResult();

        }

        /// <summary>
        /// Assigned objects have only this read method here; there is no matching save or delete
        /// for them in this class.
        /// </summary>
        public async Task<Result<List<PatchManagementDeployableJobAssignedObjectDTO>>> GetDeployableJobAssignedObjectsByFilter(PatchManagementDeployableJobAssignedObjectFilter filter)
        {
            Response<PatchManagementDeployableJobAssignedObjectDTO> response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDeployableJobAssignedObjectsByFilter(new Request { Ticket = TicketManager.Ticket }, filter));
            return response.ToResult();
        }

        /// <summary>
        /// The only method without a caller argument: the request carries just the ticket, and the
        /// result has no payload.
        /// </summary>
        public async Task<Result> CreateDemoKioskDeployableJobs()
        {
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PatchManagementCreateDemoKioskDeployableJobs(new Request { Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }
    }
}
