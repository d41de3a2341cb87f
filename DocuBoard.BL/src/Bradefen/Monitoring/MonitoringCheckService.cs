/*
 * Passes monitoring requests from the business layer to the remote monitoring web service. Checks,
 * check-to-device assignments, device results, dashboards, third-party asset imports and
 * blacklisted error messages all go through it. Each method builds a fresh Request carrying
 * TicketManager.Ticket, invokes the service operation of the same name through CallAsync on the
 * shared ConnectionGenericRestfulService singleton, and converts the response for the caller. The
 * class holds no state of its own, so calls may be made in any order. Only SaveOrUpdateMonChecks
 * changes its input before sending.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Data.Lists;
using Bradefen.Host.Messages;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Interfaces.RMMMonitoring;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ErrorHandling;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.LogicalDisk;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    /// <summary>
    /// Stateless implementation of IMonitoringCheckService; every member reaches the service
    /// through ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance, so it shares
    /// that singleton's connection with other services.
    /// </summary>
    public class MonitoringCheckService : IMonitoringCheckService
    {
        public async Task<Result<List<MonCheckDTO>>> GetMonChecks(MonCheckFilter filter)
        {
            // The lambda selects which remote operation runs; TicketManager.Ticket is read here at
            // call time, so a ticket changed between calls is picked up by the next request.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonChecks(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            // ToResult converts the service response into the Result<List<MonCheckDTO>> the
            // interface expects; the same conversion closes most methods below.
            return response.ToResult();
        }

        /// <summary>
        /// Sends the whole list in one call, after giving every check that has no LogicalDiskCheck
        /// a default one.
        /// </summary>
        public async Task<Result<List<MonCheckDTO>>> SaveOrUpdateMonChecks(List<MonCheckDTO> checks)
        {
            // A null list makes Where throw ArgumentNullException before any request is sent. Only
            // checks whose LogicalDiskCheck is null are touched; existing disk settings are sent
            // unchanged.
            foreach (var check in checks.Where(x => x.LogicalDiskCheck == null))
            {
                // This assigns into the caller's own DTOs, so after the call their
                // LogicalDiskCheck is no longer null even if the save fails.
                check.LogicalDiskCheck = new LogicalDiskCheckDTO();
                // Example: of three checks, one with a null disk check, that one is sent with
                // LazyCount 10 and LazyPercentage 10, while the other two keep whatever values
                // they had, including zeros.
                check.LogicalDiskCheck.LazyCount = 10;
                check.LogicalDiskCheck.LazyPercentage = 10;
            }

            // The list sent is the same instance filled in above, so the defaults are part of the
            // saved data.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateMonChecks(new Request
            {
                Ticket = TicketManager.Ticket
            }, checks));

            return response.ToResult();
        }

        /// <summary>
        /// Deletion is chosen by filter rather than by a list of objects; the result is a list of
        /// int values returned by the service.
        /// </summary>
        public async Task<Result<List<int>>> DeleteMonChecks(MonCheckFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteMonChecks(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        /// <summary>
        /// Assignment methods follow the same get, save and delete pattern as the check methods,
        /// but without any defaulting of their DTOs.
        /// </summary>
        public async Task<Result<List<MonCheckToDeviceAssignmentDTO>>> GetMonCheckToDeviceAssignments(MonCheckToDeviceAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonCheckToDeviceAssignments(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        public async Task<Result<List<MonCheckToDeviceAssignmentDTO>>> SaveOrUpdateMonCheckToDeviceAssignments(List<MonCheckToDeviceAssignmentDTO> assignments)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateMonCheckToDeviceAssignments(new Request
            {
                Ticket = TicketManager.Ticket
            }, assignments));

            return response.ToResult();
        }

        public async Task<Result<List<int>>> DeleteMonCheckToDeviceAssignments(MonCheckToDeviceAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteMonCheckToDeviceAssignments(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        public async Task<Result<List<MonCheckDeviceResultDTO>>> GetMonCheckDeviceResults(MonCheckDeviceResultFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonCheckDeviceResults(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        /// <summary>
        /// The request object carries the paging and filter data; the service returns one
        /// PagingList rather than a plain list.
        /// </summary>
        public async Task<Result<PagingList<MonCheckDeviceResultDTO>>> GetMonCheckDevicePagedResultsByFilter(MonCheckDeviceResultPagingRequest request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonCheckDevicePagedResultsByFilter(new Request
            {
                Ticket = TicketManager.Ticket
            }, request));

            // ToSingleResult is used instead of ToResult because the payload is a single
            // PagingList<MonCheckDeviceResultDTO> object.
            return response.ToSingleResult();
        }

        public async Task<Result<List<MonitoringCustomerDashboardOverviewDTO>>> GetMonitoringCustomerDashboardOverviews(MonitoringDashboardFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonitoringCustomerDashboardOverviews(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        public async Task<Result<List<MonitoringDeviceDashboardDTO>>> GetMonitoringDeviceDashboard(MonitoringDeviceDashboardFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonitoringDeviceDashboard(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        public async Task<Result<List<MonitoringDeviceDashboardResultCountDTO>>> GetMonitoringDeviceDashboardResultCount(MonitoringDeviceDashboardResultCountFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonitoringDeviceDashboardResultCount(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        /// <summary>
        /// Takes a bare list of customer I3D values instead of a filter object and forwards it
        /// unchanged.
        /// </summary>
        public async Task<Result<List<MonitoringNetworkDevicesDashboardOverviewDTO>>> GetMonitoringNetworkDevicesDashboardOverviews(List<int> customerI3Ds)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonitoringNetworkDevicesDashboardOverviews(new Request
            {
                Ticket = TicketManager.Ticket
            }, customerI3Ds));

            return response.ToResult();
        }

        /// <summary>
        /// Saves device results as given; the parameter name assignments holds result DTOs here,
        /// not assignment DTOs.
        /// </summary>
        public async Task<Result<List<MonCheckDeviceResultDTO>>> SaveOrUpdateMonCheckDeviceResults(List<MonCheckDeviceResultDTO> assignments)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateMonCheckDeviceResults(new Request
            {
                Ticket = TicketManager.Ticket
            }, assignments));

            return response.ToResult();
        }

        /// <summary>
        /// Passes the listed results to the service's SetCheckResultToSuccess operation and returns
        /// the list the service sends back.
        /// </summary>
        public async Task<Result<List<MonCheckDeviceResultDTO>>> SetCheckResultToSuccess(List<MonCheckDeviceResultDTO> assignments)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SetCheckResultToSuccess(new Request
            {
                Ticket = TicketManager.Ticket
            }, assignments));

            return response.ToResult();
        }

        /// <summary>
        /// Unlike the other delete methods, this one returns a list of long values, matching the
        /// wider key type of device results.
        /// </summary>
        public async Task<Result<List<long>>> DeleteMonCheckDeviceResults(MonCheckDeviceResultFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteMonCheckDeviceResults(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        /// <summary>
        /// Returns a non-generic Result, so callers learn only whether the request succeeded, not
        /// which devices were queued.
        /// </summary>
        public async Task<Result> AddMonitoringDevicesForImmediateCheckExecution(List<int> deviceI3Ds)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AddMonitoringDevicesForImmediateCheckExecution(new Request
            {
                Ticket = TicketManager.Ticket
            }, deviceI3Ds));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementThirdPartyImportDTO>>> GetAssetManagementThirdPartyImportsByFilter(AssetManagementThirdPartyImportFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementThirdPartyImportsByFilter(new Request
            {
                Ticket = TicketManager.Ticket
            }, filter));

            return response.ToResult();
        }

        /// <summary>
        /// Returns a plain Task with no Result, so callers can only await completion and receive no
        /// outcome object from this method.
        /// </summary>
        public async Task ClearOldDeviceCheckResults(List<int> deviceI3Ds)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ClearOldDeviceCheckResults(new Request
            {
                Ticket = TicketManager.Ticket
            }, deviceI3Ds));
        }

        /// <summary>
        /// The only call here that sends the Request alone, with no filter or payload, so all
        /// blacklisted messages the service returns come back.
        /// </summary>
        public async Task<Result<List<BlacklistedMonCheckErrorMessageDTO>>> GetBlacklistedMonCheckErrorMessages()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetBlacklistedMonCheckErrorMessages(new Request
            {
                Ticket = TicketManager.Ticket
            }));

            return response.ToResult();
        }

        public async Task<Result<List<BlacklistedMonCheckErrorMessageDTO>>> SaveOrUpdateBlacklistedMonCheckErrorMessages(List<BlacklistedMonCheckErrorMessageDTO> blacklistedErrors)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateBlacklistedMonCheckErrorMessages(new Request
            {
                Ticket = TicketManager.Ticket
            }, blacklistedErrors));

            return response.ToResult();
        }

        /// <summary>
        /// Deletes a single blacklisted message by passing its DTO, unlike the list- or
        /// filter-based deletes above, and returns a non-generic Result.
        /// </summary>
        public async Task<Result> DeleteBlacklistedMonCheckErrorMessage(BlacklistedMonCheckErrorMessageDTO blacklistedError)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteBlacklistedMonCheckErrorMessage(new Request
            {
                Ticket = TicketManager.Ticket
            }, blacklistedError));

            return response.ToResult();
        }
    }
}
