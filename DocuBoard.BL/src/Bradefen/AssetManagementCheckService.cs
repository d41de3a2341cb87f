/*
 * Fetches asset-monitoring check data from a remote web service for the business layer. Every
 * method follows one path: it builds a request stamped with the ticket currently held by
 * TicketManager, sends it through CallAsync on the shared web service instance, awaits the reply
 * and converts it into a Result. The class keeps no state of its own and reads the ticket anew on
 * each call, so it relies entirely on the shared connection and ticket being set up elsewhere.
 * Nearly all methods return a plain list through ToResult; the file-size path lookup alone takes a
 * filter and returns a single paging list through ToSingleResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Customer;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Host;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of callers; all shared state lives in
    /// ConnectionGenericRestfulService.Instance and TicketManager.
    /// </summary>
    public class AssetManagementCheckService : IAssetManagementCheckService
    {
        /// <summary>
        /// Takes no filter: the request carries only the ticket, and the returned list holds
        /// whatever the service sends back, with no paging or filtering done on this side.
        /// </summary>
        public async Task<Result<List<AssetManagementHardDriveCheckDTO>>> GetAllAssetManagementHardDriveCheck()
        {
            // The ticket is read inside the lambda when the request is built, not cached, so a
            // ticket replaced between calls is picked up by the next call without any change here.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementHardDriveCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementPerformanceCheckDTO>>> GetAllAssetManagementPerformanceCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementPerformanceCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementLoginFailedCheckDTO>>> GetAllAssetManagementLoginFailedCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementLoginFailedCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementSslCertificateCheckDTO>>> GetAllAssetManagementSslCertificateCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementSslCertificateCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementPatchesCheckDTO>>> GetAllAssetManagementPatchesCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementPatchesCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementWindowsServiceCheckDTO>>> GetAllAssetManagementWindowsServiceCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementWindowsServiceCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        /// <summary>
        /// Named differently from its neighbours but built the same way; the local and remote
        /// method names match, and the element type is MonOldSnmpCheckDTO rather than an
        /// AssetManagement type.
        /// </summary>
        public async Task<Result<List<MonOldSnmpCheckDTO>>> GetMonOldSnmpCheckDTOs()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetMonOldSnmpCheckDTOs(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementPingCheckDTO>>> GetAllAssetManagementPingCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementPingCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementAntivirusCheckDTO>>> GetAllAssetManagementAntivirusCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementAntivirusCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementEventLogCheckDTO>>> GetAllAssetManagementEventLogCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementEventLogCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementPowerShellCheckDTO>>> GetAllAssetManagementPowerShellCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementPowerShellCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementVendorWarrantyCheckDTO>>> GetAllAssetManagementVendorWarrantyCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementVendorWarrantyCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        /// <summary>
        /// The local name spells Ms while the remote operation and DTO spell MSBackup; a rename on
        /// either side must keep this mapping in step.
        /// </summary>
        public async Task<Result<List<AssetManagementMSBackupCheckDTO>>> GetAllAssetManagementMsBackupCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementMSBackupCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementBackupStatusCheckDTO>>> GetAllAssetManagementBackupStatusCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementBackupStatusCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        /// <summary>
        /// The local name is plural but it calls the singular remote
        /// GetAllAssetManagementApplicationCheck, as do the file-size and SMART methods below.
        /// </summary>
        public async Task<Result<List<AssetManagementApplicationCheckDTO>>> GetAllAssetManagementApplicationChecks()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementApplicationCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        public async Task<Result<List<AssetManagementFileSizeCheckDTO>>> GetAllAssetManagementFileSizeChecks()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementFileSizeCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        /// <summary>
        /// The only method that takes an argument; filter must not be null, because its
        /// FileSizeCheckID is read while the request is built.
        /// </summary>
        public async Task<Result<PagingList<AssetManagementFileSizeCheckPathDTO>>> GetAllAssetManagementFileSizeCheckPaths(AssetManagementFileSizeCheckPathRequestDTO filter)
        {
            // A fresh request object is built instead of passing filter through. It carries the
            // current ticket and filter's FileSizeCheckID, so a ticket the caller set on filter is
            // replaced by the one held in TicketManager.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementFileSizeCheckPaths(new AssetManagementFileSizeCheckPathRequestDTO() { Ticket = TicketManager.Ticket, FileSizeCheckID = filter.FileSizeCheckID })))
                .ToSingleResult();
        }

        public async Task<Result<List<AssetManagementSmartCheckDTO>>> GetAllAssetManagementSmartChecks()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementSmartCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        /// <summary>
        /// The client applies no filtering of its own; which configurations count as active is
        /// decided by the remote GetActiveAssetManagementCheckConfiguration call.
        /// </summary>
        public async Task<Result<List<AssetManagementCheckConfigurationDTO>>> GetActiveAssetManagementCheckConfiguration()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetActiveAssetManagementCheckConfiguration(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }

        /// <summary>
        /// Built like the other list lookups. A new check type added to this service would follow
        /// the same request, CallAsync and ToResult shape.
        /// </summary>
        public async Task<Result<List<AssetManagementHttpCheckDTO>>> GetAllAssetManagementHttpCheck()
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetAllAssetManagementHttpCheck(new Request { Ticket = TicketManager.Ticket })))
                .ToResult();
        }
    }
}
