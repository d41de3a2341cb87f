using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DocuBoard.Common.Helper;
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
        /// No filter or token is sent with this request. The whole distinct device list comes back
        /// in one response.
        /// </summary>
        public async Task<Result<List<WindowsUpdateDeviceDTO>>> GetDistinctWindowsUpdates()
        {
            // ConfigureAwait(false) resumes without the captured synchronization context. On .NET
            // Framework this keeps a caller that blocks on the task, such as through .Result on a
            // UI or ASP.NET thread, from deadlocking. Every await in this class follows this
            // pattern.
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateDistinctGetDevicesRequest(_requestOriginHost)).ConfigureAwait(false);
           
            // Value is read only when IsSuccess is true. On failure only the host's message is
            // forwarded, so the failed Result carries no list.
            return response.IsSuccess
                ? Result.Succeed(response.Value.WindowsUpdateDevices)
                : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdateDeviceDTO>>> GetFilteredUpdateDeviceData(FilteredWindowsUpdateRequest request, CancellationToken token)
        {
            // The cancellation token travels only inside the request object, and Request is called
            // without one. Whether cancelling stops the call therefore depends on how the request
            // is handled, not on this await.
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateGetFilteredUpdateDevicesRequest(_requestOriginHost, request, token)).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.WindowsUpdateDevices)
                : Result.Fail(response.Message);
        }

        /// <summary>
        /// This takes the same FilteredWindowsUpdateRequest as GetFilteredUpdateDeviceData. The
        /// count and the device list can then be fetched with one filter object.
        /// </summary>
        public async Task<Result<int>> GetWindowsUpdateDeviceInformationCountByFilter(FilteredWindowsUpdateRequest request, CancellationToken token)
        {
            // This is the only call in the class that goes through RequestSynchronized instead of
            // Request. Keep it on that path when aligning it with the other methods, because the
            // two are separate entry points on Messages.Bradefen.
            var response = await Messages.Bradefen.RequestSynchronized(_requestHost, new WindowsUpdateDeviceInformationCountGetByFilterRequest(_requestOriginHost, request, token)).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.DeviceCount)
                : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdateDTO>>> GetWindowsUpdatesByFilter(WindowsUpdateFilter filter)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateGetFilterRequest(_requestOriginHost, filter)).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.Updates)
                : Result.Fail(response.Message);
        }

        public async Task<Result<WindowsUpdateDTO>> SaveOrUpdateWindowsUpdate(WindowsUpdateDTO update)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateSaveOrUpdateRequest(_requestOriginHost, update)).ConfigureAwait(false);
            return response.IsSuccess
                ? Result.Succeed(response.Value.Update)
                : Result.Fail(response.Message);;
        }

        public async Task<Result<List<WindowsUpdateDeviceInformationDTO>>> GetWindowsUpdateDeviceInformationByFilter(WindowsUpdateDeviceInformationFilter filter)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateDeviceInformationGetByFilterRequest(_requestOriginHost, filter)).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.DeviceInformation)
                : Result.Fail(response.Message);
        }

        /// <summary>
        /// The list is sent without a local null or empty check. What an empty list does is decided
        /// by the host. The other SaveOrUpdate list methods behave the same way.
        /// </summary>
        public async Task<Result<List<WindowsUpdateDeviceInformationDTO>>> SaveOrUpdateWindowsUpdateDeviceInformation(List<WindowsUpdateDeviceInformationDTO> deviceInformation)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateDeviceInformationSaveOrUpdateRequest(_requestOriginHost, deviceInformation)).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.DeviceInformation)
                : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdateCategoryDTO>>> GetWindowsCategoriesByFilter(WindowsUpdateCategoryFilter filter)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateCategoriesGetRequest(_requestOriginHost, filter)).ConfigureAwait(false);
           
            return response.IsSuccess ? Result.Succeed(response.Value.WindowsUpdateCategories) : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdateCategoryDTO>>> SaveOrUpdateWindowsUpdateCategories(List<WindowsUpdateCategoryDTO> categories)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateCategoriesSaveOrUpdateRequest(_requestOriginHost, categories)).ConfigureAwait(false);
           
            return response.IsSuccess ? Result.Succeed(response.Value.WindowsUpdateCategories) : Result.Fail(response.Message);
        }

        /// <summary>
        /// The lookup is by a single winUpdateI3D and returns its category assignments.
        /// SaveOrUpdateWindowsUpdateCategoryToUpdates writes the same DTO type back.
        /// </summary>
        public async Task<Result<List<WindowsUpdateCategoryToUpdateDTO>>> GetWindowsCategoryToUpdatesByWinUpdateI3D(int winUpdateI3D)
        {
            var request = new WindowsUpdateCategoryToUpdatesGetByWinUpdateI3DRequest(_requestOriginHost, winUpdateI3D);
            var response = await Messages.Bradefen.Request(_requestHost, request).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.WindowsUpdateCategoryToUpdates)
                : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdateCategoryToUpdateDTO>>> SaveOrUpdateWindowsUpdateCategoryToUpdates(List<WindowsUpdateCategoryToUpdateDTO> categoryAssignments)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateCategoryToUpdateSaveOrUpdateRequest(_requestOriginHost, categoryAssignments)).ConfigureAwait(false);
           
            return response.IsSuccess ? Result.Succeed(response.Value.CategoryAssignments) : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoriesByFilter(WindowsUpdateHistoryFilter filter)
        {
            var request = new WindowsUpdateHistoryGetByFilterRequest(_requestOriginHost, filter);
            var response = await Messages.Bradefen.Request(_requestHost, request).ConfigureAwait(false);
            
            return response.IsSuccess
                ? Result.Succeed(response.Value.Histories)
                : Result.Fail(response.Message);
        }

        /// <summary>
        /// The IDs are passed through unchecked, including an empty or duplicate list. The
        /// histories returned are the ones the host reports back after the change.
        /// </summary>
        public async Task<Result<List<WindowsUpdateHistoryDTO>>> SetWindowsUpdateHistoriesToHidden(List<long> historyI3Ds)
        {
            var request = new WindowsUpdateHistorySetToHiddenRequest(_requestOriginHost, historyI3Ds);
            var response = await Messages.Bradefen.Request(_requestHost, request).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.Histories)
                : Result.Fail(response.Message);
        }

        /// <summary>
        /// No filter is sent, so every template the host holds is returned in one list.
        /// </summary>
        public async Task<Result<List<WindowsUpdatePolicyDTO>>> GetAllWindowsUpdatePolicyTemplates()
        {
            var request = new WindowsUpdateGetAllPolicyTemplateRequest(_requestOriginHost);
            var response = await Messages.Bradefen.Request(_requestHost, request).ConfigureAwait(false);
            
            return response.IsSuccess ? Result.Succeed(response.Value.PolicyList) : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdatePolicyDTO>>> SavePolicyTemplates(List<WindowsUpdatePolicyDTO> request)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateSavePolicyTemplateRequest(_requestOriginHost, request)).ConfigureAwait(false);
            
            return response.IsSuccess
                ? Result.Succeed(response.Value.PolicyList)
                : Result.Fail(response.Message);
        }

        public async Task<Result<WindowsUpdatePolicySettingDTO>> GetWinUpdatePolicySetting()
        {
            var request = new WindowsUpdateGetPolicySettingRequest(_requestOriginHost);
            var response = await Messages.Bradefen.Request(_requestHost, request).ConfigureAwait(false);
            return response.IsSuccess ? Result.Succeed(response.Value.PolicySetting) : Result.Fail(response.Message);
        }

        public async Task<Result> UpdateWinUpdatePolicySetting(WindowsUpdatePolicySettingDTO request)
        {
            var response =
                await Messages.Bradefen.Request(_requestHost,
                    new WindowsUpdateSavePolicySettingRequest(_requestOriginHost, request)).ConfigureAwait(false);

            // Only IsSuccess and Message are used, and any value in the response is dropped.
            // Callers that need the stored setting have to read it again through
            // GetWinUpdatePolicySetting.
            return response.IsSuccess ? Result.AsSuccess() : Result.Fail(response.Message);
        }

        public async Task<Result<WindowsUpdatePolicyDecisionSettingDTO>> GetWinUpdatePolicyDecisionSetting()
        {
            var request = new WindowsUpdateSavePolicyDecisionSettingRequest(_requestOriginHost);
            var response = await Messages.Bradefen.Request(_requestHost, request).ConfigureAwait(false);
            return response.IsSuccess ? Result.Succeed(response.Value.DecisionSetting) : Result.Fail(response.Message);
        }

        public async Task<Result> UpdateWinUpdatePolicyDecisionSetting(WinUpdateAppSettingRequest request)
        {
            // The caller's request object is sent as it is. Unlike the other methods, no request
            // is built here, so this class does not add _requestOriginHost. Whatever origin the
            // caller put into the request is what the host receives.
            var response = await Messages.Bradefen.Request(_requestHost, request).ConfigureAwait(false);
            // As with the policy setting, success yields an empty Result. The caller only learns
            // whether the host accepted the request.
            return response.IsSuccess ? Result.AsSuccess() : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdatePolicyAssignmentDTO>>> GetWindowsUpdatePolicyAssignmentsByFilter(WindowsUpdatePolicyFilter request)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdatePolicyAssignmentGetByFilterRequest(_requestOriginHost, request)).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.PolicyAssignments)
                : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdatePolicyAssignmentDTO>>> SaveOrUpdateWindowsUpdatePolicyAssignments(List<WindowsUpdatePolicyAssignmentDTO> request)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdatePolicyAssignmentSaveOrUpdateRequest(_requestOriginHost, request)).ConfigureAwait(false);
           
            return response.IsSuccess ? Result.Succeed(response.Value.PolicyAssignments) : Result.Fail(response.Message);
        }

        public async Task DeletePolicyTemplateByI3D(int request)
        {
            // The response is discarded. The returned task completes the same way whether the host
            // reports success or failure, unless Request itself throws. The same holds for the
            // other delete methods below.
            await Messages.Bradefen.Request(_requestHost, new WindowsUpdateDeletePolicyTemplateByI3DRequest(_requestOriginHost, request)).ConfigureAwait(false);
        }

        public async Task DeleteWindowsUpdatePolicyAssignmentsByFilter(WindowsUpdatePolicyFilter request)
        {
            await Messages.Bradefen.Request(_requestHost, new WindowsUpdatePolicyAssignmentDeleteByFilterRequest(_requestOriginHost, request)).ConfigureAwait(false);
        }

        public async Task DeleteWindowsUpdatePolicyAssignmentsByI3Ds(List<long> request)
        {
            await Messages.Bradefen.Request(_requestHost, new WindowsUpdatePolicyAssignmentDeleteByI3DsRequest(_requestOriginHost, request)).ConfigureAwait(false);
        }

        public async Task<Result<List<WindowsUpdateJobDTO>>> GetWindowsUpdateJobsByFilter(WindowsUpdateJobFilter request)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateJobGetByFilterRequest(_requestOriginHost, request)).ConfigureAwait(false);
           
            return response.IsSuccess ? Result.Succeed(response.Value.UpdateJobs) : Result.Fail(response.Message);
        }

        public async Task<Result<List<WindowsUpdateJobDTO>>> SaveOrUpdateWinUpdateJobs(List<WindowsUpdateJobDTO> request)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateJobSaveOrUpdateRequest(_requestOriginHost, request)).ConfigureAwait(false);
           
            return response.IsSuccess ? Result.Succeed(response.Value.UpdateJobs) : Result.Fail(response.Message);
        }

        public async Task DeleteWindowsUpdateJobsByFilter(WindowsUpdateJobFilter request)
        {
            await Messages.Bradefen.Request(_requestHost, new WindowsUpdateJobDeleteByFilterRequest(_requestOriginHost, request)).ConfigureAwait(false);
        }

        public async Task SaveInventoriedUpdates(WindowsUpdateInventoryRequest request)
        {
            // The caller's request is forwarded unchanged, and _requestOriginHost is not added
            // here. The response is not read, so a failed result from the host never reaches the
            // caller.
            await Messages.Bradefen.Request(_requestHost, request).ConfigureAwait(false);
        }

        /// <summary>
        /// This returns a single policy for the device.
        /// GetAllMatchingWindowsUpdatePoliciesForDevice returns every policy that matches the same
        /// device.
        /// </summary>
        public async Task<Result<WindowsUpdatePolicyDTO>> GetWindowsUpdatePolicyForDevice(
            int deviceI3D)
        {
            var response = await Messages.Bradefen.Request(
                _requestHost,
                new WindowsUpdateGetPolicyForDeviceRequest(
                    _requestOriginHost,
                    deviceI3D)).ConfigureAwait(false);

            return response.IsSuccess
                ? Result.Succeed(response.Value.Policy)
                : Result.Fail(response.Message);
        }

        /// <summary>
        /// This returns the full list of matching policies, not just the one picked by
        /// GetWindowsUpdatePolicyForDevice. An empty list is passed through as a successful result.
        /// </summary>
        public async Task<Result<List<WindowsUpdatePolicyDTO>>> GetAllMatchingWindowsUpdatePoliciesForDevice(int deviceI3D)
        {
            var response = await Messages.Bradefen.Request(_requestHost, new WindowsUpdateGetAllPoliciesForDeviceRequest(_requestOriginHost, deviceI3D)).ConfigureAwait(false);
           
            return response.IsSuccess
                ? Result.Succeed(response.Value.Policies)
                : Result.Fail(response.Message);
        }
    }
}
