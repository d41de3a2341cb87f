/*
 * Declares the asynchronous contract for reading and writing Windows Update data: updates,
 * category links, per-device information, history, policy templates and settings, policy
 * assignments and jobs. Most members wrap their payload in Result. Four members return a bare
 * Task: the two assignment deletes, the template delete and the inventory save. Only the filtered
 * device query and its count accept a CancellationToken.
 */
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Windows Update data on the web service: updates, their categories, device information, history, policies and jobs.
    /// </summary>
    public interface IWindowsUpdateService
    {
        Task<Result<List<WindowsUpdateDeviceDTO>>> GetDistinctWindowsUpdates();

        /// <summary>
        /// Shares its request type with the count method below, so one request can yield both the
        /// rows and their total for the same filter.
        /// </summary>
        Task<Result<List<WindowsUpdateDeviceDTO>>> GetFilteredUpdateDeviceData(FilteredWindowsUpdateRequest request, CancellationToken token);

        Task<Result<int>> GetWindowsUpdateDeviceInformationCountByFilter(FilteredWindowsUpdateRequest request, CancellationToken token);

        Task<Result<List<WindowsUpdateDTO>>> GetWindowsUpdatesByFilter(WindowsUpdateFilter filter);

        /// <summary>
        /// The save-or-update members return the same DTO type they receive, wrapped in Result, so
        /// callers read the outcome from the returned object rather than the one they passed in.
        /// </summary>
        Task<Result<WindowsUpdateDTO>> SaveOrUpdateWindowsUpdate(WindowsUpdateDTO update);

        Task<Result<List<WindowsUpdateDeviceInformationDTO>>> GetWindowsUpdateDeviceInformationByFilter(WindowsUpdateDeviceInformationFilter filter);

        Task<Result<List<WindowsUpdateDeviceInformationDTO>>> SaveOrUpdateWindowsUpdateDeviceInformation(List<WindowsUpdateDeviceInformationDTO> deviceInformation);

        Task<Result<List<WindowsUpdateCategoryDTO>>> GetWindowsCategoriesByFilter(WindowsUpdateCategoryFilter filter);

        Task<Result<List<WindowsUpdateCategoryDTO>>> SaveOrUpdateWindowsUpdateCategories(List<WindowsUpdateCategoryDTO> categories);

        Task<Result<List<WindowsUpdateCategoryToUpdateDTO>>> GetWindowsCategoryToUpdatesByWinUpdateI3D(int winUpdateI3D);

        Task<Result<List<WindowsUpdateCategoryToUpdateDTO>>> SaveOrUpdateWindowsUpdateCategoryToUpdates(List<WindowsUpdateCategoryToUpdateDTO> categoryAssignments);

        Task<Result<List<WindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoriesByFilter(WindowsUpdateHistoryFilter filter);

        /// <summary>
        /// Takes long identifiers, as the assignment delete does, while update, template and device
        /// lookups take int.
        /// </summary>
        Task<Result<List<WindowsUpdateHistoryDTO>>> SetWindowsUpdateHistoriesToHidden(List<long> historyI3Ds);

        Task<Result<List<WindowsUpdatePolicyDTO>>> GetAllWindowsUpdatePolicyTemplates();

        Task<Result<List<WindowsUpdatePolicyDTO>>> SavePolicyTemplates(List<WindowsUpdatePolicyDTO> request);

        Task<Result<WindowsUpdatePolicySettingDTO>> GetWinUpdatePolicySetting();

        Task<Result> UpdateWinUpdatePolicySetting(WindowsUpdatePolicySettingDTO request);

        Task<Result<WindowsUpdatePolicyDecisionSettingDTO>> GetWinUpdatePolicyDecisionSetting();

        Task<Result> UpdateWinUpdatePolicyDecisionSetting(WinUpdateAppSettingRequest request);

        Task<Result<List<WindowsUpdatePolicyAssignmentDTO>>> GetWindowsUpdatePolicyAssignmentsByFilter(WindowsUpdatePolicyFilter request);

        Task<Result<List<WindowsUpdatePolicyAssignmentDTO>>> SaveOrUpdateWindowsUpdatePolicyAssignments(List<WindowsUpdatePolicyAssignmentDTO> request);

        /// <summary>
        /// Returns a bare Task, like the two deletes that follow, so the task itself is the only
        /// signal of failure the caller gets.
        /// </summary>
        Task DeletePolicyTemplateByI3D(int request);

        Task DeleteWindowsUpdatePolicyAssignmentsByFilter(WindowsUpdatePolicyFilter request);

        Task DeleteWindowsUpdatePolicyAssignmentsByI3Ds(List<long> request);

        Task<Result<List<WindowsUpdateJobDTO>>> GetWindowsUpdateJobsByFilter(WindowsUpdateJobFilter request);

        Task<Result<List<WindowsUpdateJobDTO>>> SaveOrUpdateWinUpdateJobs(List<WindowsUpdateJobDTO> request);

        /// <summary>
        /// Unlike the other delete members, returns a Result the caller can inspect.
        /// </summary>
        Task<Result> DeleteWindowsUpdateJobsByFilter(WindowsUpdateJobFilter request);

        Task SaveInventoriedUpdates(WindowsUpdateInventoryRequest request);

        /// <summary>
        /// Returns a single policy for the device, whereas the next member returns every matching
        /// policy as a list.
        /// </summary>
        Task<Result<WindowsUpdatePolicyDTO>> GetWindowsUpdatePolicyForDevice( int deviceI3D);

        Task<Result<List<WindowsUpdatePolicyDTO>>> GetAllMatchingWindowsUpdatePoliciesForDevice(int deviceI3D);

        Task<Result<List<WindowsUpdatePolicyDTO>>> GetWindowsUpdatePoliciesByFilter(WindowsUpdatePolicyFilter filter);
    }
}
