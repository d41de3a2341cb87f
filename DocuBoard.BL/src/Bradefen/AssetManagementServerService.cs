/*
 * Asset-management operations for local groups, DNS servers, Exchange servers and mailboxes,
 * printers, devices and operating systems, exposed through IAssetManagementServerService. Each
 * public method either awaits a same-class helper and returns its Result unchanged, or calls the
 * remote Bradefen web service directly. A direct call goes through the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance. It wraps its argument in a
 * Request carrying TicketManager.Ticket and turns the response into a Result. No public method
 * here keeps state between calls, so they can be called in any order.
 */
using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        /// <summary>
        /// Hands the filter unchanged to GetAssetManagementLocalGroupInformation and returns that
        /// helper's Result as is.
        /// </summary>
        public async Task<Result<List<AssetManagementLocalGroupDTO>>> GetLocalGroupListByFilter(AssetManagementLocalGroupFilter filter)
        {
            return await GetAssetManagementLocalGroupInformation(filter);
        }

        /// <summary>
        /// Returns a Result with no data, because the caller only needs to know whether the delete
        /// succeeded. ToResult is therefore used instead of ToSingleResult.
        /// </summary>
        public async Task<Result> DeleteLocalGroupListByFilter(AssetManagementLocalGroupFilter filter)
        {
            // The global:: prefix is required. Inside namespace DocuBoard.BL.Bradefen, a bare
            // Bradefen.Host would bind to DocuBoard.BL.Bradefen rather than the root Bradefen
            // namespace. TicketManager.Ticket is read inside the lambda, so the ticket sent is the
            // one current when CallAsync runs the lambda.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteLocalGroupListByFilter(new global::Bradefen.Host.Messages.Request<AssetManagementLocalGroupFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            // Success or failure is carried in the returned Result rather than thrown here, so
            // callers must check it.
            return response.ToResult();
        }


        /// <summary>
        /// The single saved group comes back through ToSingleResult. This is the pattern every Save
        /// method in this file that calls the service directly uses for one returned item.
        /// </summary>
        public async Task<Result<AssetManagementLocalGroupDTO>> SaveOrUpdateLocalGroup(AssetManagementLocalGroupDTO localGroup)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateLocalGroup(new global::Bradefen.Host.Messages.Request<AssetManagementLocalGroupDTO> { Ticket = TicketManager.Ticket, Data = localGroup }));

            // ToSingleResult turns the service response into a Result holding one
            // AssetManagementLocalGroupDTO rather than a list.
            return response.ToSingleResult();
        }

        /// <summary>
        /// Passes the LocalGroupAssignedFilter straight to
        /// GetAssetManagementLocalGroupAssignedInformation without changing it.
        /// </summary>
        public async Task<Result<List<AssetManagementLocalGroupAssignedDTO>>> GetLocalGroupAssignmentsByFilter(LocalGroupAssignedFilter filter)
        {
            return await GetAssetManagementLocalGroupAssignedInformation(filter);
        }

        /// <summary>
        /// Works like SaveOrUpdateLocalGroup but for a group assignment. It uses its own service
        /// operation, SaveOrUpdateLocalGroupAssigned, and wraps the single returned assignment.
        /// </summary>
        public async Task<Result<AssetManagementLocalGroupAssignedDTO>> SaveOrUpdateLocalGroupAssigned(AssetManagementLocalGroupAssignedDTO localGroupAssigned)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateLocalGroupAssigned(new global::Bradefen.Host.Messages.Request<AssetManagementLocalGroupAssignedDTO> { Ticket = TicketManager.Ticket, Data = localGroupAssigned }));

            return response.ToSingleResult();
        }



        #region AssetMangement DNS Server
        /// <summary>
        /// Looks up DNS servers by customer id through GetDNSServer. The later DNS methods take a
        /// DNS server id instead, so their ids come from the entries returned here.
        /// </summary>
        public async Task<Result<List<AssetManagementDNSServerDTO>>> GetAllAssetManagementDnsServerByCustomer(int customerId)
        {
            return await GetDNSServer(customerId);
        }

        /// <summary>
        /// Saving is delegated to AddAssetManagementDNSServerInformation, not to a direct service
        /// call.
        /// </summary>
        public async Task<Result<AssetManagementDNSServerDTO>> SaveAssetManagementDnsServer(AssetManagementDNSServerDTO assetManagementDnsServerDto)
        {
            return await AddAssetManagementDNSServerInformation(assetManagementDnsServerDto);
        }


        /// <summary>
        /// Settings, zones and statistics are all keyed by the same dnsServerId. Each goes through
        /// its own helper: GetDNSServerSetttings, GetDNSServerZones and GetDNSServerStatistics.
        /// </summary>
        public async Task<Result<List<AssetManagementDNSServerSettingDTO>>> GetAllAssetManagementDnsServerSettingByDnsServer(int dnsServerId)
        {
            return await GetDNSServerSetttings(dnsServerId);
        }

        public async Task<Result<List<AssetManagementDNSZoneDTO>>> GetAllAssetManagementDnsZoneByDnsServer(int dnsServerId)
        {
            return await GetDNSServerZones(dnsServerId);
        }

        public async Task<Result<List<AssetManagementDNSStatisticDTO>>> GetAllAssetManagementDnsStatisticByDnsServer(int dnsServerId)
        {
            return await GetDNSServerStatistics(dnsServerId);
        }

        #endregion

        #region AssetMangement Exchange Server
        /// <summary>
        /// Saves an Exchange server with a direct service call and returns the saved server as one
        /// DTO.
        /// </summary>
        public async Task<Result<AssetManagementExServerDTO>> SaveAssetManagementExServer(AssetManagementExServerDTO assetManagementExServerDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementExServer(new global::Bradefen.Host.Messages.Request<AssetManagementExServerDTO> { Ticket = TicketManager.Ticket, Data = assetManagementExServerDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// Exchange data forms a chain of ids. Servers are found by customer, mailbox databases by
        /// server id, mailboxes by database id, and statistics, folder statistics and permissions
        /// by mailbox id.
        /// </summary>
        public async Task<Result<List<AssetManagementExServerDTO>>> GetAllAssetManagementExServerByCustomer(int customerId)
        {
            return await GetAllMsExchangeServerList(customerId);
        }

        public async Task<Result<AssetManagementExMailboxDatabaseDTO>> SaveAssetManagementExMailboxDatabase(AssetManagementExMailboxDatabaseDTO assetManagementExMailboxDatabaseDto)
        {
            return await AddAssetManagementExMailboxDatabaseInformation(assetManagementExMailboxDatabaseDto);
        }

        public async Task<Result<List<AssetManagementExMailboxDatabaseDTO>>> GetAllAssetManagementExMailboxDatabaseByExServer(int exchangeServerId)
        {
            return await GetMsExchangeMailboxList(exchangeServerId);
        }

        public async Task<Result<AssetManagementExMailboxDTO>> SaveAssetManagementExMailbox(AssetManagementExMailboxDTO assetManagementExMailboxDto)
        {
            return await AddAssetManagementExMailboxInformation(assetManagementExMailboxDto);
        }

        public async Task<Result<List<AssetManagementExMailboxDTO>>> GetAllAssetManagementExMailboxByExMailboxDb(int exchangeMailboxDbId)
        {
            return await GetExchangeMailboxEntries(exchangeMailboxDbId);
        }

        public async Task<Result<AssetManagementExMailboxStatisticDTO>> SaveAssetManagementExMailboxStatistic(AssetManagementExMailboxStatisticDTO assetManagementExMailboxStatisticDto)
        {
            // Mailbox statistics, folder statistics and permissions all follow the same pattern.
            // Each wraps its DTO in a Request with the current ticket and turns the response into
            // a single-item Result.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementExMailboxStatistic(new global::Bradefen.Host.Messages.Request<AssetManagementExMailboxStatisticDTO> { Ticket = TicketManager.Ticket, Data = assetManagementExMailboxStatisticDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// The lookup goes only by exchangeMailboxId through GetMsExchangeMailboxStatsticList.
        /// </summary>
        public async Task<Result<List<AssetManagementExMailboxStatisticDTO>>> GetAllAssetManagementExMailboxStatisticByExMailbox(int exchangeMailboxId, CancellationToken token)
        {
            return await GetMsExchangeMailboxStatsticList(exchangeMailboxId);
        }

        public async Task<Result<AssetManagementExMailboxFolderStatisticDTO>> SaveAssetManagementExMailboxFolderStatistic(AssetManagementExMailboxFolderStatisticDTO assetManagementExMailboxFolderStatisticDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementExMailboxFolderStatistic(new global::Bradefen.Host.Messages.Request<AssetManagementExMailboxFolderStatisticDTO> { Ticket = TicketManager.Ticket, Data = assetManagementExMailboxFolderStatisticDto }));

            return response.ToSingleResult();
        }

        public async Task<Result<List<AssetManagementExMailboxFolderStatisticDTO>>> GetAllAssetManagementExMailboxFolderStatisticByExMailbox(int exchangeMailboxId)
        {
            return await GetExchangeMailboxFolderStatistic(exchangeMailboxId);
        }

        public async Task<Result<AssetManagementExMailboxPermissionDTO>> SaveAssetManagementExMailboxPermission(AssetManagementExMailboxPermissionDTO assetManagementExMailboxPermissionDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementExMailboxPermission(new global::Bradefen.Host.Messages.Request<AssetManagementExMailboxPermissionDTO> { Ticket = TicketManager.Ticket, Data = assetManagementExMailboxPermissionDto }));

            return response.ToSingleResult();
        }

        public async Task<Result<List<AssetManagementExMailboxPermissionDTO>>> GetAllAssetManagementExMailboxPermissionByExMailbox(int exMailboxId)
        {
            return await GetAllExMailboxPermissionsByExMailboxId(exMailboxId);
        }
        #endregion

        #region Printer
        /// <summary>
        /// Although named GetAll, this takes a deviceId and returns whatever GetPrinterDevices
        /// yields for that id.
        /// </summary>
        public async Task<Result<List<AssetManagementPrinterDTO>>> GetAllAssetManagementPrinter(int deviceId)
        {
            return await GetPrinterDevices(deviceId);
        }

        /// <summary>
        /// Unlike the other Save methods, this returns Result&lt;int&gt;. ToSingleResult yields the
        /// integer the service sends back, not the printer DTO.
        /// </summary>
        public async Task<Result<int>> SaveAssetManagementPrinter(AssetManagementPrinterDTO assetManagementPrinterDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementPrinter(new global::Bradefen.Host.Messages.Request<AssetManagementPrinterDTO> { Ticket = TicketManager.Ticket, Data = assetManagementPrinterDto }));

            return response.ToSingleResult();
        }
        #endregion
        #region AssetManagenentDevice

        /// <summary>
        /// Overloads GetAssetManagementDeviceById. This version takes a request object and is
        /// resolved through GetDeviceByDocuBoardIdentifierAsync. The int overload below looks up by
        /// numeric id through GetDeviceByIdAsync.
        /// </summary>
        public async Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceById(GetAssetManagementDeviceByIdentifierRequest request)
        {
            return await GetDeviceByDocuBoardIdentifierAsync(request);
        }
		/// <summary>
		/// The only device query here that calls the service directly. It sends the short filter to
		/// GetAllActiveAssetManagementDevicesFromCustomer.
		/// </summary>
		public async Task<Result<List<AssetManagementDeviceDTO>>> GetAllActiveAssetManagementDevicesFromCustomer(AssetManagementDeviceShortFilter filter)
		{
		    var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
		        .CallAsync(x => x.GetAllActiveAssetManagementDevicesFromCustomer(new global::Bradefen.Host.Messages.Request<AssetManagementDeviceShortFilter> { Ticket = TicketManager.Ticket, Data = filter }));

		    // ToResult, not ToSingleResult, is used because the payload is a list of devices.
		    return response.ToResult();
		}

		/// <summary>
		/// Despite the ByCustomer name, the input is the same identifier request type as the first
		/// GetAssetManagementDeviceById overload. It is forwarded to GetAllAssetManagementDevices.
		/// </summary>
		public async Task<Result<List<AssetManagementDeviceDTO>>> GetAllAssetManagementDeviceByCustomer(GetAssetManagementDeviceByIdentifierRequest request)
        {
            return await GetAllAssetManagementDevices(request);
        }

        /// <summary>
        /// Returns one AssetManagementDeviceResponseDTO rather than a list, as produced by
        /// GetDeviceAsync for the filter.
        /// </summary>
        public async Task<Result<AssetManagementDeviceResponseDTO>> GetAssetManagementDeviceByFilter(AssetManagementDeviceFilter filter)
        {
            return await GetDeviceAsync(filter);
        }

        public async Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceById(int id)
        {
            return await GetDeviceByIdAsync(id);
        }

        /// <summary>
        /// The same AssetManagementDeviceShortFilter type is used by
        /// GetAllActiveAssetManagementDevicesFromCustomer. Here it yields short DTOs through
        /// GetAssetManagementDeviceListAsync.
        /// </summary>
        public async Task<Result<List<AssetManagementDeviceShortDTO>>> GetAssetManagementDeviceShortList(AssetManagementDeviceShortFilter filter)
        {
            return await GetAssetManagementDeviceListAsync(filter);
        }
        /// <summary>
        /// Forwards the filter to GetAssetManagementDeviceWithOSAsync, which returns devices paired
        /// with operating-system data.
        /// </summary>
        public async Task<Result<List<AssetManagementDeviceWithOsDTO>>> GetAssetManagementDeviceWithOsList(AssetManagementDeviceWithOsFilter filter)
        {
            return await GetAssetManagementDeviceWithOSAsync(filter);
        }
        #endregion
        #region AssetManagementOs
        /// <summary>
        /// Operating-system entries can be looked up three ways: by device id here, by customer id
        /// below, or unfiltered through GetAllAssetManagementOsList.
        /// </summary>
        public async Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOs(int deviceId)
        {
            return await GetOSByDeviceId(deviceId);
        }

        public async Task<Result<List<AssetManagementOSDTO>>> GetAssetManagementOsByCustomerId(int customerId)
        {
            return await GetAssetManagementOsByCustomerIdAsync(customerId);
        }

        /// <summary>
        /// Takes no argument and simply awaits GetAllAssetManagementOSList.
        /// </summary>
        public async Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOsList()
        {
            return await GetAllAssetManagementOSList();
        }
        #endregion
    }
}
