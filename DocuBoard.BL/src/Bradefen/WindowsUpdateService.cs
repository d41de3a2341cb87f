/*
 * Passes Windows Update data between callers and the Bradefen web service. The data covers
 * devices, updates, categories, histories, policy templates and settings, policy assignments, jobs
 * and inventory, and most replies come back as Result values. Each method reads the current ticket
 * from TicketManager, puts it in a new Request, attaches any payload with SetReqObject, and sends
 * it through the shared ConnectionGenericRestfulService singleton's BradefenWebServiceInstance.
 * Methods returning a Result convert the reply with ToResult or ToSingleResult, or map IsSuccess
 * and Message directly. The class keeps no state of its own, and its methods never call one
 * another, so they can be used in any order.
 */
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;

namespace DocuBoard.BL.Bradefen
{
    public partial class WindowsUpdateService : IWindowsUpdateService
    {
        /// <summary>
        /// Sends a Request that holds only the ticket, with no payload. No cancellation token is
        /// passed, so once started the call cannot be cancelled from here.
        /// </summary>
        public async Task<Result<List<WindowsUpdateDeviceDTO>>> GetDistinctWindowsUpdates()
        {
            // ConfigureAwait(false) lets the rest of the method resume on any thread instead of
            // the caller's synchronization context. Every await in this class does the same, so
            // callers must not expect to come back on a UI thread.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateDistinctGetDevices(new Request { Ticket = TicketManager.Ticket })).ConfigureAwait(false);
           
            // On failure only the host's message is forwarded, so the failed Result carries no
            // list.
            return response.ToResult();
        }

        /// <summary>
        /// Takes the same FilteredWindowsUpdateRequest type as
        /// GetWindowsUpdateDeviceInformationCountByFilter. One filter object can therefore serve
        /// both the list query and the count query.
        /// </summary>
        public async Task<Result<List<WindowsUpdateDeviceDTO>>> GetFilteredUpdateDeviceData(FilteredWindowsUpdateRequest request, CancellationToken token)
        {
            // The cancellation token goes to the call, so cancelling ends the wait for the answer.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateGetFilteredUpdateDevices(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request)), cancellationToken: token).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// Besides GetFilteredUpdateDeviceData, this is the only method here that takes a
        /// CancellationToken. Every other call runs until the host answers or the call throws.
        /// </summary>
        public async Task<Result<int>> GetWindowsUpdateDeviceInformationCountByFilter(FilteredWindowsUpdateRequest request, CancellationToken token)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateDeviceInformationCountGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request)), cancellationToken: token).ConfigureAwait(false);
           
            // ToSingleResult, not ToResult, turns the reply into a Result<int> carrying one count
            // instead of a list.
            return response.ToSingleResult();
        }

        /// <summary>
        /// The filter object is sent as the payload. No token is passed, so unlike the two device
        /// queries above this call cannot be cancelled.
        /// </summary>
        public async Task<Result<List<WindowsUpdateDTO>>> GetWindowsUpdatesByFilter(WindowsUpdateFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateGetFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// Sends one DTO and converts the reply with ToSingleResult into a single WindowsUpdateDTO.
        /// The list-based save methods below use ToResult instead.
        /// </summary>
        public async Task<Result<WindowsUpdateDTO>> SaveOrUpdateWindowsUpdate(WindowsUpdateDTO update)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateSaveOrUpdate(new Request { Ticket = TicketManager.Ticket }.SetReqObject(update))).ConfigureAwait(false);
            return response.ToSingleResult();
        }

        public async Task<Result<List<WindowsUpdateDeviceInformationDTO>>> GetWindowsUpdateDeviceInformationByFilter(WindowsUpdateDeviceInformationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateDeviceInformationGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// The whole list goes out as one payload in one request, not one request per item.
        /// </summary>
        public async Task<Result<List<WindowsUpdateDeviceInformationDTO>>> SaveOrUpdateWindowsUpdateDeviceInformation(List<WindowsUpdateDeviceInformationDTO> deviceInformation)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateDeviceInformationSaveOrUpdate(new Request { Ticket = TicketManager.Ticket }.SetReqObject(deviceInformation))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        public async Task<Result<List<WindowsUpdateCategoryDTO>>> GetWindowsCategoriesByFilter(WindowsUpdateCategoryFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateCategoriesGet(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        public async Task<Result<List<WindowsUpdateCategoryDTO>>> SaveOrUpdateWindowsUpdateCategories(List<WindowsUpdateCategoryDTO> categories)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateCategoriesSaveOrUpdate(new Request { Ticket = TicketManager.Ticket }.SetReqObject(categories))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// The single int id is the payload itself, with no filter object around it.
        /// </summary>
        public async Task<Result<List<WindowsUpdateCategoryToUpdateDTO>>> GetWindowsCategoryToUpdatesByWinUpdateI3D(int winUpdateI3D)
        {
            // The Request is built before CallAsync, so the ticket is read here once. The lambda
            // only captures the finished request. In the inline form used elsewhere, the ticket is
            // read whenever the lambda runs.
            var request = new Request { Ticket = TicketManager.Ticket }.SetReqObject(winUpdateI3D);
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateCategoryToUpdatesGetByWinUpdateI3D(request)).ConfigureAwait(false);
           
            return response.ToResult();
        }

        public async Task<Result<List<WindowsUpdateCategoryToUpdateDTO>>> SaveOrUpdateWindowsUpdateCategoryToUpdates(List<WindowsUpdateCategoryToUpdateDTO> categoryAssignments)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateCategoryToUpdateSaveOrUpdate(new Request { Ticket = TicketManager.Ticket }.SetReqObject(categoryAssignments))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// Follows the same split as GetWindowsCategoryToUpdatesByWinUpdateI3D: the request is
        /// built first and the lambda only forwards it.
        /// </summary>
        public async Task<Result<List<WindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoriesByFilter(WindowsUpdateHistoryFilter filter)
        {
            var request = new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter);
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateHistoryGetByFilter(request)).ConfigureAwait(false);
            
            return response.ToResult();
        }

        /// <summary>
        /// The payload is a list of long ids, not DTOs. The reply is converted into a list of
        /// history DTOs.
        /// </summary>
        public async Task<Result<List<WindowsUpdateHistoryDTO>>> SetWindowsUpdateHistoriesToHidden(List<long> historyI3Ds)
        {
            var request = new Request { Ticket = TicketManager.Ticket }.SetReqObject(historyI3Ds);
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateHistorySetToHidden(request)).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// Sends a Request with just the ticket and no payload. The lambda captures that prepared
        /// request.
        /// </summary>
        public async Task<Result<List<WindowsUpdatePolicyDTO>>> GetAllWindowsUpdatePolicyTemplates()
        {
            var request = new Request { Ticket = TicketManager.Ticket };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateGetAllPolicyTemplate(request)).ConfigureAwait(false);
            
            return response.ToResult();
        }

        /// <summary>
        /// The whole list of templates is sent in one request, and the reply is converted back into
        /// a list.
        /// </summary>
        public async Task<Result<List<WindowsUpdatePolicyDTO>>> SavePolicyTemplates(List<WindowsUpdatePolicyDTO> request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateSavePolicyTemplate(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
            
            return response.ToResult();
        }

        /// <summary>
        /// The request carries no payload. ToSingleResult turns the reply into one
        /// WindowsUpdatePolicySettingDTO instead of a list.
        /// </summary>
        public async Task<Result<WindowsUpdatePolicySettingDTO>> GetWinUpdatePolicySetting()
        {
            var request = new Request { Ticket = TicketManager.Ticket };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateGetPolicySetting(request)).ConfigureAwait(false);
            return response.ToSingleResult();
        }

        /// <summary>
        /// Returns a plain Result, so any data in the host's reply is not passed on to the caller.
        /// </summary>
        public async Task<Result> UpdateWinUpdatePolicySetting(WindowsUpdatePolicySettingDTO request)
        {
            var response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateSavePolicySetting(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);

            // Maps the reply directly. IsSuccess true gives Result.AsSuccess(), and false gives
            // Result.Fail carrying the host's Message text.
            return response.IsSuccess ? Result.AsSuccess() : Result.Fail(response.Message);
        }

        /// <summary>
        /// Same pattern as GetWinUpdatePolicySetting, but it calls the policy decision endpoint and
        /// returns a WindowsUpdatePolicyDecisionSettingDTO.
        /// </summary>
        public async Task<Result<WindowsUpdatePolicyDecisionSettingDTO>> GetWinUpdatePolicyDecisionSetting()
        {
            var request = new Request { Ticket = TicketManager.Ticket };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateGetPolicyDecisionSetting(request)).ConfigureAwait(false);
            return response.ToSingleResult();
        }

        public async Task<Result> UpdateWinUpdatePolicyDecisionSetting(WinUpdateAppSettingRequest request)
        {
            // The caller's request object is sent as it is. Whatever origin the caller put into
            // the request is what the host receives.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WinUpdateAppSetting(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
            // Same mapping as UpdateWinUpdatePolicySetting: success becomes AsSuccess, and failure
            // keeps only the host's Message.
            return response.IsSuccess ? Result.AsSuccess() : Result.Fail(response.Message);
        }

        /// <summary>
        /// WindowsUpdatePolicyFilter is also the payload type of
        /// DeleteWindowsUpdatePolicyAssignmentsByFilter and GetWindowsUpdatePoliciesByFilter. One
        /// filter instance can therefore drive reading, deleting and policy lookup.
        /// </summary>
        public async Task<Result<List<WindowsUpdatePolicyAssignmentDTO>>> GetWindowsUpdatePolicyAssignmentsByFilter(WindowsUpdatePolicyFilter request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdatePolicyAssignmentGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// Sends the whole assignment list in one request and returns the reply converted into a
        /// list.
        /// </summary>
        public async Task<Result<List<WindowsUpdatePolicyAssignmentDTO>>> SaveOrUpdateWindowsUpdatePolicyAssignments(List<WindowsUpdatePolicyAssignmentDTO> request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdatePolicyAssignmentSaveOrUpdate(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        public async Task DeletePolicyTemplateByI3D(int request)
        {
            // The response is discarded. The returned task completes the same way whether the host
            // reports success or failure, unless the call itself throws. The same holds for the
            // other delete methods below.
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateDeletePolicyTemplateByI3D(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a plain Task, so the caller learns nothing about which assignments the filter
        /// matched or whether any were removed.
        /// </summary>
        public async Task DeleteWindowsUpdatePolicyAssignmentsByFilter(WindowsUpdatePolicyFilter request)
        {
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdatePolicyAssignmentDeleteByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
        }

        /// <summary>
        /// Identifies assignments by a list of long ids, sent as the payload in one request.
        /// </summary>
        public async Task DeleteWindowsUpdatePolicyAssignmentsByI3Ds(List<long> request)
        {
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdatePolicyAssignmentDeleteByI3Ds(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
        }

        /// <summary>
        /// The WindowsUpdateJobFilter sent here has the same type as the one
        /// DeleteWindowsUpdateJobsByFilter takes.
        /// </summary>
        public async Task<Result<List<WindowsUpdateJobDTO>>> GetWindowsUpdateJobsByFilter(WindowsUpdateJobFilter request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateJobGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// The whole job list is one payload, and the reply is converted back into a list of job
        /// DTOs.
        /// </summary>
        public async Task<Result<List<WindowsUpdateJobDTO>>> SaveOrUpdateWinUpdateJobs(List<WindowsUpdateJobDTO> request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateJobSaveOrUpdate(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// Unlike the Task-returning delete methods above, this one returns a Result.
        /// </summary>
        public async Task<Result> DeleteWindowsUpdateJobsByFilter(WindowsUpdateJobFilter request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateJobDeleteByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);

            // ToResult produces a non-generic Result, so the caller gets an outcome to check but
            // no data.
            return response.ToResult();
        }

        public async Task SaveInventoriedUpdates(WindowsUpdateInventoryRequest request)
        {
            // The caller's request is forwarded unchanged. The response is not read, so a failed
            // result from the host never reaches the caller.
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateInventory(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request))).ConfigureAwait(false);
        }

        /// <summary>
        /// The device id int is sent directly as the payload. ToSingleResult turns the reply into
        /// one policy.
        /// </summary>
        public async Task<Result<WindowsUpdatePolicyDTO>> GetWindowsUpdatePolicyForDevice(
            int deviceI3D)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateGetPolicyForDevice(new Request { Ticket = TicketManager.Ticket }.SetReqObject(deviceI3D))).ConfigureAwait(false);

            return response.ToSingleResult();
        }

        /// <summary>
        /// Uses the same device id payload as GetWindowsUpdatePolicyForDevice but a different
        /// endpoint. ToResult returns every matching policy as a list instead of one.
        /// </summary>
        public async Task<Result<List<WindowsUpdatePolicyDTO>>> GetAllMatchingWindowsUpdatePoliciesForDevice(int deviceI3D)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdateGetAllPoliciesForDevice(new Request { Ticket = TicketManager.Ticket }.SetReqObject(deviceI3D))).ConfigureAwait(false);
           
            return response.ToResult();
        }

        /// <summary>
        /// Takes the same WindowsUpdatePolicyFilter type as the assignment methods, but queries
        /// policies and returns them as a list.
        /// </summary>
        public async Task<Result<List<WindowsUpdatePolicyDTO>>> GetWindowsUpdatePoliciesByFilter(WindowsUpdatePolicyFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.WindowsUpdatePolicyGetByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter))).ConfigureAwait(false);

            return response.ToResult();
        }
    }
}
