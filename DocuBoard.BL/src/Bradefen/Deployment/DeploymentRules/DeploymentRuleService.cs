/*
 * Forwards deployment-rule reads, saves and deletes to the remote web service, along with those
 * for OU and package assignments to rules, and wraps each reply in a Result. Every method follows
 * one pattern. It builds a Request carrying the current TicketManager.Ticket and the caller's
 * filter or list, awaits CallAsync on the shared BradefenWebServiceInstance, then copies the
 * reply's Data into a new Result only when CheckResponse accepts the reply. The methods keep no
 * state of their own and can be called in any order. The shared singleton connection and the
 * static ticket are the only state they touch.
 */
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using Bradefen.Host.Messages;
using DocuBoard.Contracts.Bradefen.Deployment.DeploymentRules;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Deployment.DeploymentRules
{
    /// <summary>
    /// The class holds no fields, so one instance can serve any number of calls. Each method reads
    /// the ticket at call time, so a ticket changed between calls is used by the next request.
    /// </summary>
    public class DeploymentRuleService : IDeploymentRuleService
    {
        public async Task<Result<List<DeploymentRuleDTO>>> GetDeploymentRules(DeploymentRuleFilter filter)
        {
            // The filter becomes the request object as is, and this method applies no filtering of
            // its own, so what comes back depends entirely on the service.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetDeploymentRules(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            var result = new Result<List<DeploymentRuleDTO>>();

            // CheckResponse receives the new result before any data is set. When it returns false,
            // SetData is skipped and the Result is returned without data from this reply.
            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<DeploymentRuleDTO>>> SaveOrUpdateDeploymentRules(
            List<DeploymentRuleDTO> oldEntities)
        {
            // The whole list goes out in one request, so saving three rules takes one service
            // call, not three. The returned list is built from the reply, not from oldEntities.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateDeploymentRules(new Request { Ticket = TicketManager.Ticket }.SetReqObject(oldEntities)));

            var result = new Result<List<DeploymentRuleDTO>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<int>>> DeleteDeploymentRules(DeploymentRuleFilter filter)
        {
            // The integer list in the result comes straight from the reply's Data, and nothing
            // here checks it against the filter.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteDeploymentRules(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            var result = new Result<List<int>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<OuToDeploymentRuleAssignmentDTO>>> GetOuToDeploymentRuleAssignments(
            OuToDeploymentRuleAssignmentFilter filter)
        {
            // Uses the same ticket, call, check and copy steps as GetDeploymentRules, aimed at the
            // OU assignment endpoint.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetOuToDeploymentRuleAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            var result = new Result<List<OuToDeploymentRuleAssignmentDTO>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<OuToDeploymentRuleAssignmentDTO>>> SaveOrUpdateOuToDeploymentRuleAssignments(
            List<OuToDeploymentRuleAssignmentDTO> oldEntities)
        {
            // As with rule saves, the whole assignment list travels in a single request.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateOuToDeploymentRuleAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(oldEntities)));

            var result = new Result<List<OuToDeploymentRuleAssignmentDTO>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<int>>> DeleteOuToDeploymentRuleAssignments(
            OuToDeploymentRuleAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteOuToDeploymentRuleAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            var result = new Result<List<int>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<PackageToDeploymentRuleAssignmentDTO>>> GetPackageToDeploymentRuleAssignments(
            PackageToDeploymentRuleAssignmentFilter filter)
        {
            // Package assignments follow the same pattern, so any change to the shared request or
            // check steps must be repeated in each method here.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetPackageToDeploymentRuleAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            var result = new Result<List<PackageToDeploymentRuleAssignmentDTO>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<PackageToDeploymentRuleAssignmentDTO>>>
            SaveOrUpdatePackageToDeploymentRuleAssignments(
                List<PackageToDeploymentRuleAssignmentDTO> oldEntities)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdatePackageToDeploymentRuleAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(oldEntities)));

            var result = new Result<List<PackageToDeploymentRuleAssignmentDTO>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }

        public async Task<Result<List<int>>> DeletePackageToDeploymentRuleAssignments(
            PackageToDeploymentRuleAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeletePackageToDeploymentRuleAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            var result = new Result<List<int>>();

            if (response.CheckResponse(result))
                result.SetData(response.Data.ToList());

            return result;
        }
    }
}
