/*
 * Forwards asset-management reads and writes to a remote Bradefen web service, covering devices,
 * applications, contacts, logical devices, memory arrays, network adapters, endpoint security, the
 * LDAP helper, Exchange, DHCP, DNS, drivers and Utmfw. Each method takes the shared client at
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance and hands CallAsync a lambda
 * that picks one service operation. In most methods that lambda also builds a new Request stamped
 * with the current TicketManager.Ticket. The response is then passed through ThrowIfError,
 * SingleThrowIfError or ToResult, or, for network adapters, checked by hand. No state is kept in
 * this part of the class, so the methods can be called in any order. The add-or-update methods
 * choose between two service operations based on the id they receive.
 */
using TaldaLia.Bradefen.WebServices.Connections;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ConfiguredServices;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Host.Enums;
using DocuBoard.Common.Enums;
using Bradefen.Interfaces.DocuBoard.Misc;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Common.Settings;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Decentralizer;
using Bradefen.Host.Messages;
using Bradefen.Data.WebServices.Monitoring.Ldap.Helper;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        #region Connect

        /// <summary>
        /// Requests the full application list with a Request that carries only the ticket and no
        /// filter.
        /// </summary>
        public async Task<List<AssetManagementApplicationDTO>> Connect(int deviceId)
        {
            // The Request is created inside the lambda, so TicketManager.Ticket is read when
            // CallAsync runs the lambda rather than when Connect is entered.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementApplicationList(new Request()
            {
                Ticket = TicketManager.Ticket
            }));

            return response.ThrowIfError();
        }

        /// <summary>
        /// Unlike the other methods here, the caller's GetAssetManagementDeviceByIdentifierRequest
        /// is passed to the service unchanged and no ticket is set on it in this method, so any
        /// ticket it carries comes from the caller.
        /// </summary>
        public async Task<Result<List<AssetManagementDeviceDTO>>> GetAllAssetManagementDevices(GetAssetManagementDeviceByIdentifierRequest request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDeviceByIdentifier(request));

            return response.ThrowIfError();
        }

        /// <summary>
        /// Downloads one contact picture by id; SingleThrowIfError is used because a single DTO,
        /// not a list, comes back.
        /// </summary>
        public async Task<Result<AddressContactPictureDTO>> GetContactPicture(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DownloadContactPicture(id, new Request()
            {
                Ticket = TicketManager.Ticket
            }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Fetches every address contact whose filter CustomerId equals customerI3D and returns the
        /// list as the service gives it, with no narrowing to one contact in this method.
        /// </summary>
        public async Task<Result<List<AddressContactDTO>>> GetMainContact(int customerI3D)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAddressContact(new Request()
            {
                Filter = new AddressContactFilter()
                {
                    CustomerId = customerI3D
                },
                Ticket = TicketManager.Ticket
            }));

            return response.ThrowIfError();
        }

        /// <summary>
        /// The caller's short filter is wrapped in a ticketed Request and forwarded unchanged; its
        /// fields are not checked here.
        /// </summary>
        public async Task<Result<List<AssetManagementDeviceDTO>>> GetAllAssetManagementDevicesShort(AssetManagementDeviceShortFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x =>
                    x.GetAllAssetManagementDevicesShort(new Request()
                    {
                        Ticket = TicketManager.Ticket,
                        Filter = filter
                    }));

            return response.ThrowIfError();
        }

        /// <summary>
        /// Ends with ToResult rather than ThrowIfError, the only method in this part that converts
        /// the response that way.
        /// </summary>
        public async Task<Result<List<AssetManagementApplicationLiteDTO>>> GetAllAssetManagementApplications()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllApplications(new Request()
            {
                Ticket = TicketManager.Ticket
            }));

            return response.ToResult();
        }

        #endregion

        #region Logical Device

        /// <summary>
        /// Chooses the operation from the part-of DTO's Id. Exactly 0 calls AddLogicalDevicePartOf,
        /// and any other value, including a negative one, calls UpdateLogicalDevicePartOf. For
        /// example, Id 0 adds, Id 7 updates record 7, and Id -1 also goes to update. A null
        /// argument throws NullReferenceException on the Id read before any call is made.
        /// </summary>
        public async Task<Result> AddOrUpdateLogicalDevice(IAssetManagementLogicalDevicePartOfDTO AssetManagementLogicalDevicePartOf)
        {
            if (AssetManagementLogicalDevicePartOf.Id == 0)
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AddLogicalDevicePartOf(new Request()
                {
                    Ticket = TicketManager.Ticket,
                    Model = AssetManagementLogicalDevicePartOf
                }));

                // The value from ThrowIfError is discarded and a bare success Result is returned,
                // so the id of a newly added record is not passed back to the caller.
                response.ThrowIfError();
                return Result.AsSuccess();
            }
            else
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.UpdateLogicalDevicePartOf(new Request()
                {
                    Ticket = TicketManager.Ticket,
                    Model = AssetManagementLogicalDevicePartOf
                }));

                response.ThrowIfError();
                return Result.AsSuccess();
            }
        }

        /// <summary>
        /// Forwards the logical-device filter inside a ticketed Request and returns the list
        /// through ThrowIfError.
        /// </summary>
        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllLogicalDevices(AssetManagementLogicalDeviceFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllLogicalDevices(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = filter
            }));

            return response.ThrowIfError();
        }

        #endregion

        #region Memory Array

        /// <summary>
        /// The filter object itself is sent as the Request's Model for both add and update, so it
        /// serves as the memory-array payload. Id 0 calls AddMemortArray, and any other Id,
        /// including a negative one, calls UpdateMemoryArray. This differs from the network adapter
        /// method, which treats any id at or below zero as new.
        /// </summary>
        public async Task<Result> AddOrUpdateMemoryArray(AssetManagementMemoryArrayFilter filter)
        {
            if (filter.Id == 0)
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AddMemortArray(new Request()
                {
                    Ticket = TicketManager.Ticket,
                    Model = filter
                }));

                // As with logical devices, only the outcome of the call reaches the caller; no id
                // or model comes back.
                response.ThrowIfError();
                return Result.AsSuccess();
            }
            else
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.UpdateMemoryArray(new Request()
                {
                    Ticket = TicketManager.Ticket,
                    Model = filter
                }));

                response.ThrowIfError();
                return Result.AsSuccess();
            }
        }

        /// <summary>
        /// Wraps the given id list in an AssetManagementMemoryArrayFilter's Ids and returns one
        /// value through SingleThrowIfError, typed as an int result rather than as the arrays
        /// themselves.
        /// </summary>
        public async Task<Result<int>> GetMemoryArraysById(List<int> memoryArrayId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMemortArraybByIds(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = new AssetManagementMemoryArrayFilter()
                {
                    Ids = memoryArrayId
                }
            }));

            return response.SingleThrowIfError();
        }

        #endregion

        #region Network Adapter Configuration

        /// <summary>
        /// Adds or updates a network adapter configuration and returns the resulting id wrapped in
        /// a one-element list. Only the first entry of filter.Ids decides the branch: Ids [0] or
        /// [-1, 5] add, while Ids [12] or [12, 0] update. An empty Ids list makes First throw
        /// InvalidOperationException and a null one throws ArgumentNullException, both before any
        /// service call.
        /// </summary>
        public async Task<Result<List<int>>> AddOrUpdateNetworkAdapterConfigurationShort(AssetManagementNetworkAdapterConfigurationFilter filter)
        {
            if (filter.Ids.First() <= 0)
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AddNetworkAdapterConfigurationShortService(new Request()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }));
                // Failures are not thrown here; the service's error message, details and code are
                // copied into a failed Result so the caller sees the remote error as it was
                // returned.
                if (!response.IsSuccess)
                {
                    return Result<List<int>>.FromContentError(response.ErrorException.ErrorMessage,
                            response.ErrorException.ErrorDetails, response.ErrorException.ErrorCode);
                }

                // ResultResponse is a single value wrapped in a new list, so on success the list
                // holds exactly one element, for example [42], even if filter.Ids held several
                // entries.
                return Result<List<int>>.AsSuccess(new List<int>() { response.ResultResponse });
            }
            else
            {
                // Uses the same filter and error handling as the add branch; only the service
                // operation differs.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.UpdateNetworkAdapterConfigurationShortService(new Request()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }));

                if (!response.IsSuccess)
                {
                    return Result<List<int>>.FromContentError(response.ErrorException.ErrorMessage,
                        response.ErrorException.ErrorDetails, response.ErrorException.ErrorCode);
                }

                return Result<List<int>>.AsSuccess(new List<int>() { response.ResultResponse });
            }
        }

        #endregion

        #region Install all Applications

        /// <summary>
        /// Calls LogAllApplications with a ticket-only Request; the reply is checked through
        /// ThrowIfError and then replaced by a bare success Result.
        /// </summary>
        public async Task<Result> InstallAllAdditionalApplications()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.LogAllApplications(new Request()
            {
                Ticket = TicketManager.Ticket
            }));

            response.ThrowIfError();
            return Result.AsSuccess();
        }

        #endregion

        #region Bitdefender Endpoint Security

        /// <summary>
        /// Forwards the device filter to fetch active version information for the devices it
        /// matches, returned as a list.
        /// </summary>
        public async Task<Result<List<AssetManagementActiveVersionInformationDTO>>> GetActiveVersionInformationByIdentifier(AssetManagementDeviceFilter deviceFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetActiveVersionInformationByIdentifier(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = deviceFilter
            }));

            return response.ThrowIfError();
        }

        /// <summary>
        /// The settings id goes in the Request's Id field rather than in a filter, and a single
        /// settings DTO comes back through SingleThrowIfError.
        /// </summary>
        public async Task<Result<BitdefenderAntimalwareSettingsDTO>> GetBitdefenderAntimalwareSetting(int settingsId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetBitdefenderAntimalwareSetting(new Request()
            {
                Ticket = TicketManager.Ticket,
                Id = settingsId
            }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Get the Device Configuration Groups with settings for managing the devices
        /// </summary>
        /// <returns></returns>
        public async Task<Result<List<AssetManagementDeviceConfigurationGroupDTO>>> GetDeviceConfigurationGroups()
        {
            // Sends a ticket-only Request with no filter, so the service decides which
            // configuration groups are returned.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => 
                x.GetAssetManagementDeviceConfigurationGroupSettings(new Request()
                {
                    Ticket = TicketManager.Ticket
                }));

            return response.ThrowIfError();
        }

        /// <summary>
        /// Builds an AssetManagementDeviceFilter with only Id set from deviceId; every other filter
        /// field keeps its default value.
        /// </summary>
        public async Task<Result<List<EndpointSecurityCommandDTO>>> GetEndpointSecurityCommand(int deviceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementEndpointSecurityCommands(
                new Request()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = new AssetManagementDeviceFilter()
                    {
                        Id = deviceId
                    }
                }));

            return response.ThrowIfError();
        }

        /// <summary>
        /// The caller's device filter is forwarded as it is to read Bitdefender endpoint records.
        /// </summary>
        public async Task<Result<List<BitdefenderEndpointDTO>>> GetEndpointSecurityDevice(AssetManagementDeviceFilter deviceFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementBitdefenderEndpoint(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = deviceFilter
            }));

            return response.ThrowIfError();
        }
        #endregion

        #region Ldap Helper
        /// <summary>
        /// Returns one LDAP helper endpoint configuration for the filter through
        /// SingleThrowIfError, whereas the version query below returns a list.
        /// </summary>
        public async Task<Result<LdapHelperEndpointConfigurationDTO>> GetLdapHelperEndpoint(AssetManagementDeviceFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x =>
                x.GetAssetManagementLdapHelper(new Request()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Has the same shape as GetActiveVersionInformationByIdentifier but calls the
        /// LDAP-specific operation and yields LDAP helper version DTOs.
        /// </summary>
        public async Task<Result<List<LdapHelperActiveVersionInformationDTO>>> GetLdapHelperActiveVersionInformationByIdentifier(AssetManagementDeviceFilter deviceFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetActiveVersionInformationByLdapIdentifier(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = deviceFilter
            }));

            return response.ThrowIfError();
        }
        #endregion

        #region Exchange Mailbox Database

        /// <summary>
        /// Limits the mailbox list to one mailbox database by placing its id in an
        /// AssetManagementExMailboxFilter.
        /// </summary>
        public async Task<Result<List<AssetManagementExMailboxDTO>>> GetExchangeMailboxEntries(int exchangeMailboxDbId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementExMailboxList(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = new AssetManagementExMailboxFilter()
                {
                    ExchangeMailboxDbId = exchangeMailboxDbId
                }
            }));

            return response.ThrowIfError();
        }

        #endregion

        #region DHCP Server Scope

        /// <summary>
        /// Limits reservations to one DHCP scope through AssetManagementDhcpScopeId on a new
        /// filter.
        /// </summary>
        public async Task<Result<List<AssetManagementDhcpReservationDTO>>> GetDhcpReservationByScopeId(int dhcpScopeId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDhcpReservationList(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = new AssetManagementDhcpReservationFilter()
                {
                    AssetManagementDhcpScopeId = dhcpScopeId
                }
            }));

            return response.ThrowIfError();
        }

        #endregion

        #region DNS Server

        /// <summary>
        /// The customer id travels on the Request's own CustomerI3D property rather than inside a
        /// filter object. The zone, setting and statistic queries below differ: they filter by DNS
        /// server id.
        /// </summary>
        public async Task<Result<List<AssetManagementDNSServerDTO>>> GetDNSServer(int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDnsServerList(new Request()
            {
                Ticket = TicketManager.Ticket,
                CustomerI3D = customerId
            }));

            return response.ThrowIfError();
        }

        /// <summary>
        /// The DNS server id goes into AssetManagementDnsServerId, the same key used by the
        /// settings and statistics queries that follow.
        /// </summary>
        public async Task<Result<List<AssetManagementDNSZoneDTO>>> GetDNSServerZones(int dnsServerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDnsZoneList(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = new AssetManagementDNSZoneFilter()
                {
                    AssetManagementDnsServerId = dnsServerId
                }
            }));

            return response.ThrowIfError();
        }

        #endregion

        #region DNS Server Settings

        /// <summary>
        /// Lists the settings of one DNS server, keyed by AssetManagementDnsServerId on its own
        /// filter type.
        /// </summary>
        public async Task<Result<List<AssetManagementDNSServerSettingDTO>>> GetDNSServerSetttings(int dnsServerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDnsServerSettingList(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = new AssetManagementDNSServerSettingFilter()
                {
                    AssetManagementDnsServerId = dnsServerId
                }
            }));

            return response.ThrowIfError();
        }

        #endregion

        #region DNS Statistics

        /// <summary>
        /// Statistics are requested through GetDnsStatisticList, with the server id in an
        /// AssetManagementDNSStatisticFilter.
        /// </summary>
        public async Task<Result<List<AssetManagementDNSStatisticDTO>>> GetDNSServerStatistics(int dnsServerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetDnsStatisticList(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = new AssetManagementDNSStatisticFilter()
                {
                    AssetManagementDnsServerId = dnsServerId
                }
            }));

            return response.ThrowIfError();
        }

        #endregion

        #region Driver

        /// <summary>
        /// The deviceId parameter is a whole driver filter, written with its full namespace, and is
        /// placed unchanged in the Request's Filter.
        /// </summary>
        public async Task<Result<List<AssetManagementDriverDTO>>> GetDrivers(TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDriverFilter deviceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementDrivers(new Request()
            {
                Ticket = TicketManager.Ticket,
                Filter = deviceId
            }));

            return response.ThrowIfError();
        }

        #endregion

        #region Utmfw

        /// <summary>
        /// The device id is sent as the Request's ObjectId rather than in a filter, and the
        /// app-center entries come back as application DTOs.
        /// </summary>
        public async Task<Result<List<AssetManagementApplicationDTO>>> GetUtmfwAppCenter(int deviceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementUtmfwAppCenter(new Request()
            {
                Ticket = TicketManager.Ticket,
                ObjectId = deviceId
            }));

            return response.ThrowIfError();
        }

        /// <summary>
        /// Uses the same request shape as GetUtmfwAppCenter but calls the licenses operation; the
        /// licenses are returned typed as application DTOs.
        /// </summary>
        public async Task<Result<List<AssetManagementApplicationDTO>>> GetUtmfwLicenses(int deviceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementUtmfwLicenses(new Request()
            {
                Ticket = TicketManager.Ticket,
                ObjectId = deviceId
            }));

            return response.ThrowIfError();
        }
        
        #endregion
    }
}
