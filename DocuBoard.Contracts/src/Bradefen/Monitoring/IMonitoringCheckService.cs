/*
 * Result-wrapped async contract for monitoring checks, their assignments to devices and the
 * results each device reports, plus dashboard views, a third-party import lookup and blacklisted
 * error messages. Checks and assignments follow a get-by-filter, save-or-update-batch,
 * delete-by-filter pattern. Device results add paging, dashboard aggregations keyed by customers
 * or devices, a bulk switch to success and per-device housekeeping. Deleting device results yields
 * long values where every other delete here yields int.
 */
using Bradefen.Data.Lists;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ErrorHandling;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    public interface IMonitoringCheckService
    {
        #region MonCheck Methods

        Task<Result<List<MonCheckDTO>>> GetMonChecks(MonCheckFilter filter);

        Task<Result<List<MonCheckDTO>>> SaveOrUpdateMonChecks(List<MonCheckDTO> checks);

        Task<Result<List<int>>> DeleteMonChecks(MonCheckFilter filter);

        #endregion MonCheck Methods

        #region MonCheckToDeviceAssignment Methods

        Task<Result<List<MonCheckToDeviceAssignmentDTO>>> GetMonCheckToDeviceAssignments(MonCheckToDeviceAssignmentFilter filter);

        Task<Result<List<MonCheckToDeviceAssignmentDTO>>> SaveOrUpdateMonCheckToDeviceAssignments(List<MonCheckToDeviceAssignmentDTO> assignments);

        Task<Result<List<int>>> DeleteMonCheckToDeviceAssignments(MonCheckToDeviceAssignmentFilter filter);

        #endregion MonCheckToDeviceAssignment Methods

        #region MonCheckDeviceResult Methods

        Task<Result<List<MonCheckDeviceResultDTO>>> GetMonCheckDeviceResults(MonCheckDeviceResultFilter filter);

        /// <summary>
        /// Paged form of GetMonCheckDeviceResults; the selection travels in the request object and
        /// comes back as a PagingList inside the Result.
        /// </summary>
        Task<Result<PagingList<MonCheckDeviceResultDTO>>> GetMonCheckDevicePagedResultsByFilter(MonCheckDeviceResultPagingRequest request);

        Task<Result<List<MonitoringCustomerDashboardOverviewDTO>>> GetMonitoringCustomerDashboardOverviews(MonitoringDashboardFilter filter);

        Task<Result<List<MonitoringDeviceDashboardDTO>>> GetMonitoringDeviceDashboard(MonitoringDeviceDashboardFilter filter);

        Task<Result<List<MonitoringDeviceDashboardResultCountDTO>>> GetMonitoringDeviceDashboardResultCount(MonitoringDeviceDashboardResultCountFilter filter);

        /// <summary>
        /// Selects by a plain list of customer I3Ds instead of a filter object.
        /// </summary>
        Task<Result<List<MonitoringNetworkDevicesDashboardOverviewDTO>>> GetMonitoringNetworkDevicesDashboardOverviews(List<int> customerI3Ds);

        Task<Result<List<MonCheckDeviceResultDTO>>> SaveOrUpdateMonCheckDeviceResults(List<MonCheckDeviceResultDTO> assignments);

        Task<Result<List<MonCheckDeviceResultDTO>>> SetCheckResultToSuccess(List<MonCheckDeviceResultDTO> assignments);

        // still working with Ids because of overlapping I3Ds at the moment
        Task<Result<List<long>>> DeleteMonCheckDeviceResults(MonCheckDeviceResultFilter filter);

        /// <summary>
        /// Returns a Result without payload, so the reply carries no check outcome.
        /// </summary>
        Task<Result> AddMonitoringDevicesForImmediateCheckExecution(List<int> deviceI3Ds);
        
        Task<Result<List<AssetManagementThirdPartyImportDTO>>> GetAssetManagementThirdPartyImportsByFilter(AssetManagementThirdPartyImportFilter filter);

        /// <summary>
        /// Unlike its neighbours this returns a plain Task with no Result, so there is no error
        /// value to check.
        /// </summary>
        Task ClearOldDeviceCheckResults(List<int> deviceI3Ds);

        Task<Result<List<BlacklistedMonCheckErrorMessageDTO>>> GetBlacklistedMonCheckErrorMessages();

        Task<Result<List<BlacklistedMonCheckErrorMessageDTO>>> SaveOrUpdateBlacklistedMonCheckErrorMessages(List<BlacklistedMonCheckErrorMessageDTO> blacklistedErrors);

        /// <summary>
        /// Takes a whole DTO where the other deletes take a filter type, and returns no data.
        /// </summary>
        Task<Result> DeleteBlacklistedMonCheckErrorMessage(BlacklistedMonCheckErrorMessageDTO filter);
        #endregion MonCheckDeviceResult Methods
    }
}
