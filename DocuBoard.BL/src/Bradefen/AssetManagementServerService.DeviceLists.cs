/*
 * Forwards asset-inventory and Exchange queries for devices and customers to the shared Bradefen
 * web service connection. Every method has the same shape. It awaits CallAsync on
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance, passing a lambda that picks
 * the remote operation and builds a new Request carrying TicketManager.Ticket, plus an id or
 * filter argument where one is needed. The response is turned into a Result wrapper with ToResult,
 * or with ToSingleResult for the antivirus lookup. These methods share no state of their own
 * beyond the singleton connection and the ticket holder, and none has to be called before another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using static DocuBoard.Common.Constants;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        /// <summary>
        /// This lookup is keyed by customerId, not a device id. The id travels as the CallAsync
        /// argument, while the Request object itself carries only the ticket. No ContentType is
        /// given, so CallAsync's default applies, unlike the JSON-flagged calls further down.
        /// </summary>
        public async Task<Result<List<AssetManagementExServerDTO>>> GetAllMsExchangeServerList(int customerId)
        {
            // The Request is created inside the selector lambda on each call, so no ticket is
            // cached in this class. Each request carries whatever TicketManager.Ticket holds when
            // the lambda is evaluated.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetAllMsExchangeServerList(new Request() {Ticket = TicketManager.Ticket}), customerId)).ToResult();
        }
        
        /// <summary>
        /// The device id is not checked here. Whether an unknown id yields an empty list or an
        /// error is decided by the service response and by ToResult.
        /// </summary>
        public async Task<Result<List<AssetManagementMemoryDTO>>> GetMemoryDevicesList(int deviceId)
        {
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetMemoryDevicesList(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }
        
        public async Task<Result<List<AssetManagementProcessorDTO>>> GetProcessorList(int deviceId)
        {
            // This is the same per-device pattern as the memory lookup, with only the remote
            // operation and the DTO type changed.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetProcessorList(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }

        public async Task<Result<List<AssetManagementPrinterDTO>>> GetPrinterDevices(int deviceId)
        {
            // The printer list follows the same per-device pattern as the processor and memory
            // calls, sending deviceId as the argument and no content type.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetPrinterDevices(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }
        
        public async Task<Result<List<AssetManagementRAIDControllerDTO>>> GetRaidDevices(int deviceId)
        {
            // The RAID controller query keeps to the shared per-device pattern, with ToResult
            // wrapping the list.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetRaidDevices(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }

        public async Task<Result<List<AssetManagementServiceDTO>>> GetWindowsServices(int deviceId)
        {
            // Unlike the preceding device lookups, this call passes ContentType.JSON explicitly,
            // so the request uses that content type rather than CallAsync's default.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsServices(new Request() {Ticket = TicketManager.Ticket}), deviceId, ContentType.JSON)).ToResult();
        }

        public async Task<Result<List<AssetManagementServiceDTO>>> GetWindowsServicesFiltered(AssetManagementServiceFilter filter)
        {
            // The whole filter object is sent as the argument instead of a device id, so the
            // caller's filter decides the selection. The result has the same DTO type as
            // GetWindowsServices above.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWindowsServicesFiltered(new Request() {Ticket = TicketManager.Ticket}), filter, ContentType.JSON)).ToResult();
        }
        
        public async Task<Result<List<AssetManagementUSBDeviceDTO>>> GetUsbDevicesList(int deviceId)
        {
            // USB devices use the plain per-device form again, without a content type.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetUsbDevicesList(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }
        
        public async Task<Result<List<AssetManagementVideoControllerDTO>>> GetVideoControllers(int deviceId)
        {
            // Video controllers are fetched by deviceId with the same call shape as the other
            // hardware lists.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetVideoControllers(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }

        public async Task<Result<List<DeployablePackageVersionEulaDTO>>> GetLatestEulaPackageVersionInformationFiltered(DeployablePackageVersionEulaFilter filter)
        {
            // This uses the same filter-plus-JSON shape as the other filtered methods. It returns
            // package version EULA entries rather than device hardware, but goes through the same
            // connection and ticket.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetLatestEulaPackageVersionInformationFiltered(new Request() {Ticket = TicketManager.Ticket}), filter, ContentType.JSON)).ToResult();
        }
        

        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAllInstalledApplcationsFiltered(AssetManagementApplicationFilter filter)
        {
            // Installed applications are selected by the filter object, sent with ContentType.JSON
            // and returned as a list.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllInstalledApplcationsFiltered(new Request() {Ticket = TicketManager.Ticket}), filter, ContentType.JSON)).ToResult();
        }

        /// <summary>
        /// Get a single Instance of AssetManagementAntivirusInformation
        /// </summary>
        /// <param name="assetManagementAntivirusInformationFilter"></param>
        /// <returns>Result<AssetManagementAntivirusInformationResponseDTO></returns>
        public async Task<Result<AssetManagementAntivirusInformationResponseDTO>> GetFilteredAntivirusInformation(AssetManagementAntivirusInformationFilter assetManagementAntivirusInformationFilter)
        {
            // ToSingleResult is used here instead of ToResult, which is why the return type is one
            // response DTO rather than a list. The lambda and the filter argument otherwise match
            // the list calls.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetFilteredAntivirusInformation(new Request() {Ticket = TicketManager.Ticket}), assetManagementAntivirusInformationFilter, ContentType.JSON)).ToSingleResult();
        }

        /// <summary>
        /// Get all installed applications of the customer
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns>Result<List<AssetManagementApplicationDTO>></returns>
        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAllInstalledApplcationsByCustomerId(int customerId)
        {
            // This has the same customer scope as GetAllMsExchangeServerList, but the request is
            // sent with ContentType.JSON.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetAllInstalledApplcationsByCustomerId(new Request() {Ticket = TicketManager.Ticket}), customerId, ContentType.JSON)).ToResult();
        }
        
        /// <summary>
        /// Get a Listof AssetManagementNetworkAdapters by the device Id
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>Result<List<AssetManagementNetworkAdapterDTO>></returns>
        public async Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetNetworkAdaptersList(int deviceId)
        {
            // Unlike most per-device hardware lookups here, this one specifies ContentType.JSON
            // alongside the device id.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetNetworkAdaptersList(new Request() {Ticket = TicketManager.Ticket}), deviceId, ContentType.JSON)).ToResult();
        }
        
        /// <summary>
        /// Delete all AssetManagementNetworkAdapters by customer
        /// </summary>
        /// <param name="customerI3D"></param>
        /// <returns>Result<List<AssetManagementNetworkAdapterDTO>></returns>
        public async Task<Result<List<AssetManagementNetworkAdapterDTO>>> DeleteNetworkAdaptersByCustomer(int customerI3D)
        {
            // Although this operation deletes, it goes through the same CallAsync path as the
            // reads. Its outcome comes back as a Result typed as a list of adapter DTOs, built by
            // ToResult from the service response.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.DeleteNetworkAdaptersByCustomer(new Request() {Ticket = TicketManager.Ticket}), customerI3D, ContentType.JSON)).ToResult();
        }
        
        /// <summary>
        /// Get a Listof AssetManagementOSDTO by the device Id
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>Result<List<AssetManagementOSDTO>></returns>
        public async Task<Result<List<AssetManagementOSDTO>>> GetOSByDeviceId(int deviceId)
        {
            // The operating system data is fetched by device id and returned as a list, even when
            // one entry might be expected per device.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetOSByDeviceId(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }
        
        /// <summary>
        /// Get all AssetManagementOSDTO
        /// </summary>
        /// <returns>Result<List<AssetManagementOSDTO>></returns>
        public async Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOSList()
        {
            // No argument follows the selector, so the only input sent is the ticketed Request,
            // with no device or customer id attached.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetAllAssetManagementOSList(new Request() {Ticket = TicketManager.Ticket}))).ToResult();
        }
        
        /// <summary>
        /// Get a AssetManagementPatchesByDeviceId by the device Id
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>Result<List<AssetManagementPatchDTO>></returns>
        public async Task<Result<List<AssetManagementPatchDTO>>> GetAssetManagementPatchesByDeviceId(int deviceId)
        {
            // Patches are requested with the device id as the sole argument and the default
            // content type.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetAssetManagementPatchesByDeviceId(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }
        
        /// <summary>
        /// Get all AssetManagementPhysicalDriveDTO by DeviceId
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>Result<List<AssetManagementPhysicalDriveDTO>></returns>
        public async Task<Result<List<AssetManagementPhysicalDriveDTO>>> GetPhysicalDrivesByDeviceId(int deviceId)
        {
            // Physical drives follow the same per-device pattern as the other hardware queries.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetPhysicalDrivesByDeviceId(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }

        /// <summary>
        /// Get all logical drives with the device id
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetLogicalDrivesByDeviceId(int deviceId)
        {
            // This calls the same remote operation as GetAllLogicalDrives. On this side the only
            // difference is that deviceId is passed as the CallAsync argument.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementLogicalDeviceCollection(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }

        /// <summary>
        /// Get all logical drives from system
        /// </summary>
        /// <returns></returns>
        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllLogicalDrives()
        {
            // No argument is passed here, while GetLogicalDrivesByDeviceId sends a device id to
            // the same GetAllAssetManagementLogicalDeviceCollection operation.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementLogicalDeviceCollection(new Request() {Ticket = TicketManager.Ticket}))).ToResult();
        }

        /// <summary>
        /// Get all motherboards with the device id
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public async Task<Result<List<AssetManagementMotherboardDTO>>> GetAllMotherboards(int deviceId)
        {
            // Although the name says All, a deviceId is still passed to CallAsync. This is the
            // same argument shape GetLogicalDrivesByDeviceId uses for its per-device call.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementMotherboardCollection(new Request() {Ticket = TicketManager.Ticket}), deviceId)).ToResult();
        }

        ///  <summary>
        ///  Get MsExchangeMailboxList of the Exchange server
        ///   </summary>
        /// <param name="exchangeServerId"></param>
        public async Task<Result<List<AssetManagementExMailboxDatabaseDTO>>> GetMsExchangeMailboxList(int exchangeServerId)
        {
            // This takes an Exchange server id rather than a device or customer id. The calls
            // below take a mailbox id instead.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetMsExchangeMailboxList(new Request() {Ticket = TicketManager.Ticket}), exchangeServerId)).ToResult();
        }

        /// <summary>
        /// Get all mailboxfolders for mailbox
        /// </summary>
        /// <param name="exchangeMailboxId"></param>
        public async Task<Result<List<AssetManagementExMailboxFolderStatisticDTO>>> GetExchangeMailboxFolderStatistic(int exchangeMailboxId)
        {
            // Folder statistics are requested by exchangeMailboxId, which is passed as the only
            // argument with the default content type.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetExchangeMailboxFolderStatistic(new Request() {Ticket = TicketManager.Ticket}), exchangeMailboxId)).ToResult();
        }

        /// <summary>
        /// Get all AssetManagementExMailboxPermissionDTO
        /// </summary>
        /// <param name="exMailboxId"></param>
        public async Task<Result<List<AssetManagementExMailboxPermissionDTO>>> GetAllExMailboxPermissionsByExMailboxId(int exMailboxId)
        {
            // The mailbox id parameter here is named exMailboxId but plays the same role as
            // exchangeMailboxId in the neighbouring calls. It is sent as the only argument.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetAllExMailboxPermissionsByExMailboxId(new Request() {Ticket = TicketManager.Ticket}), exMailboxId)).ToResult();
        }

        /// <summary>
        /// Get MsExchangeMailboxStatistic of the Exchange server
        /// </summary>
        /// <param name="exchangeMailboxId"></param>
        public async Task<Result<List<AssetManagementExMailboxStatisticDTO>>> GetMsExchangeMailboxStatsticList(int exchangeMailboxId)
        {
            // Mailbox statistics are fetched by mailbox id and wrapped by ToResult like the other
            // list queries, ending the Exchange group of calls.
            return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x=>x.GetMsExchangeMailboxStatsticList(new Request() {Ticket = TicketManager.Ticket}), exchangeMailboxId)).ToResult();
        }
    }
}
