/*
 * Collects network adapter inventory over WMI in the CIMV2 namespace. InventoryData lists
 * Win32_NetworkAdapter rows through ConvertNetworkAdapter. For each adapter,
 * GetNetworkAdapterDetailAsync then looks up the matching Win32_NetworkAdapterConfiguration row by
 * description and MAC address and copies its IP, subnet, DNS, DHCP and gateway values into that
 * same DTO instance. The enriched list ends up on the shared wmiInformation object.
 * CreateTaskResult sets the TaskResult whose working message InventoryData updates; if TaskResult
 * is still null, the null-conditional call simply skips the update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation.Hardware
{
    public class NetworkAdapterInventoryHelper : InventoryHelperBase
    {
        public NetworkAdapterInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        /// <summary>
        /// Returns the same wmiInformation instance with its adapter array filled, or an error
        /// result when the scope cannot be opened, the token is cancelled or an exception is
        /// thrown.
        /// </summary>
        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16282", "Lade Netzwerk Adapter..."));

            // A failed scope lookup is passed upward as an error result without touching
            // wmiInformation.
            var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);

            if (scopeResult.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
            }

            // Each Win32_NetworkAdapter row is turned into a DTO by ConvertNetworkAdapter; only
            // base adapter fields are set at this point.
            var hddSearcherHelper = new ManagementObjectSearcherHelper<AssetManagementNetworkAdapterDTO>(scopeResult.Data, "SELECT * FROM Win32_NetworkAdapter", ConvertNetworkAdapter);
            try
            {
                var networkAdapters = hddSearcherHelper.Get(token);
                // Checking right after Get keeps a list cut short by cancellation from being
                // stored in wmiInformation.
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }

                foreach (var networkAdapter in networkAdapters)
                {
                    if (token.IsCancellationRequested)
                    {
                        return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                    }

                    // The detail call changes networkAdapter in place, so its returned result is
                    // not needed here; an adapter whose lookup fails keeps only its base fields
                    // and the loop goes on.
                    await GetNetworkAdapterDetailAsync(networkAdapter, scopeHelper, BradefenLocalization, token);
                }

                // The array is built only after the loop so that it holds the objects already
                // enriched with address data.
                wmiInformation.AssetManagementNetworkAdapterDTO = networkAdapters.ToArray();

                // The DTO is returned directly, which relies on a conversion from it to a
                // successful Result.
                return wmiInformation;
            }
            catch (Exception exception)
            {
                // Errors from the adapter query end here, while detail lookups catch their own
                // exceptions and do not stop the loop.
                InventoryLogger.Error("Unhandled exception while 'GetNetworkAdaptersAsync'.", exception);
                return Result<AssetManagementWMIInformationDTO>.FromException(exception);
            }
        }

        private async Task<Result<AssetManagementNetworkAdapterDTO>> GetNetworkAdapterDetailAsync(
            AssetManagementNetworkAdapterDTO networkAdapter,
            ManagementScopeHelper scopeHelper,
            IBradefenLocalization bradefenLocalization,
            CancellationToken token)
        {
            // The scope is requested again for each adapter, and a failure returns an error for
            // that adapter alone.
            var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);

            if (scopeResult.IsError)
            {
                return Result<AssetManagementNetworkAdapterDTO>.AsError(scopeResult);
            }

            // Description holds the adapter's Name value, set in ConvertNetworkAdapter, and both
            // values are escaped before being placed in the quoted WQL literals; a null value
            // interpolates as an empty string.
            var adapterConfigSearcherHelper = new ManagementObjectSearcherHelper<AssetManagementNetworkAdapterDTO>(scopeResult.Data, $"SELECT * FROM Win32_NetworkAdapterConfiguration WHERE Description='{EscapeWqlValue(networkAdapter.Description)}' AND MACAddress='{EscapeWqlValue(networkAdapter.MACAddress)}'", ConvertNetworkAdapterDetail);
            try
            {
                var adapterConfig = adapterConfigSearcherHelper.Get(token);
                if (token.IsCancellationRequested)
                {
                    var resultError = Result<AssetManagementNetworkAdapterDTO>.AsError(bradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                    return resultError;
                }

                // With no configuration row, the adapter is returned unchanged with its address
                // fields unset.
                if (adapterConfig.Count == 0)
                {
                    return Result<AssetManagementNetworkAdapterDTO>.AsSuccess(networkAdapter);
                }

                // When several rows match, only the first is used; it can be null because the
                // converter returns null once the token is cancelled.
                var adapterFromConfig = adapterConfig.FirstOrDefault();
                if (adapterFromConfig != null)
                {
                    networkAdapter.IPAddress = adapterFromConfig.IPAddress;
                    networkAdapter.IpSubnetMask = adapterFromConfig.IpSubnetMask;
                    networkAdapter.Ipv6Address = adapterFromConfig.Ipv6Address;
                    networkAdapter.Ipv6SubnetMask = adapterFromConfig.Ipv6SubnetMask;
                    networkAdapter.DHCPServer = adapterFromConfig.DHCPServer;
                    networkAdapter.DNSServer = adapterFromConfig.DNSServer;
                    networkAdapter.SecondaryDNSServer = adapterFromConfig.SecondaryDNSServer;
                    networkAdapter.Gateway = adapterFromConfig.Gateway;
                }

                return Result<AssetManagementNetworkAdapterDTO>.AsSuccess(networkAdapter);
            }
            catch (Exception exception)
            {
                InventoryLogger.Error("Unhandled exception while 'GetNetworkAdapterDetailAsync'.", exception);
                return Result<AssetManagementNetworkAdapterDTO>.FromException(exception);
            }
        }

        /// <summary>
        /// Backslashes are doubled before quotes are prefixed, so the backslash added before a
        /// quote is not doubled again: O'Net\A becomes O\'Net\\A. A null input stays null.
        /// </summary>
        private static string EscapeWqlValue(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        private AssetManagementNetworkAdapterDTO ConvertNetworkAdapterDetail(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            var ipAddresses = item.TryGetValue<string[]>("IPAddress");
            var ipAddress = string.Empty;
            var v6Address = "";
            if (ipAddresses != null)
            {
                foreach (var ip in ipAddresses)
                {
                    if (string.IsNullOrWhiteSpace(ipAddress))
                    {
                        ipAddress = GetIpV4Address(ip);
                    }

                    if (ip?.Contains(":") == true && string.IsNullOrWhiteSpace(v6Address))
                    {
                        v6Address = ip;
                    }
                }
            }

            var subnetMask = item.TryGetValue<string[]>("IPSubnet");
            var v4SubnetMask = "";
            var v6SubnetMask = "";
            if (subnetMask != null)
            {
                foreach (var ip in subnetMask)
                {
                    if (string.IsNullOrWhiteSpace(v4SubnetMask) && ip?.Contains(".") == true)
                    {
                        v4SubnetMask = ip;
                    }

                    if (string.IsNullOrWhiteSpace(v6SubnetMask) && ip?.Contains(".") == false)
                    {
                        v6SubnetMask = ip;
                    }
                }
            }

            // The first DNS search-order entry becomes the primary server and the second the
            // secondary; any further entries are not kept.
            var dnsServers = item.TryGetValue<string[]>("DNSServerSearchOrder");
            var dnsServerGateway = item.TryGetValue<string[]>("DefaultIPGateway");
            return new AssetManagementNetworkAdapterDTO()
            {
                Gateway = dnsServerGateway != null ? string.Join(";", dnsServerGateway) : string.Empty,
                IPAddress = ipAddress,
                IpSubnetMask = v4SubnetMask,
                Ipv6Address = v6Address,
                Ipv6SubnetMask = v6SubnetMask,
                DNSServer = dnsServers?[0] ?? string.Empty,
                SecondaryDNSServer = dnsServers != null && dnsServers.Length > 1 ? dnsServers[1] : string.Empty,
                DHCPServer = item.TryGetValue<string>("DHCPServer")
            };
        }

        /// <summary>
        /// Maps one Win32_NetworkAdapter row. A missing NetConnectionStatus becomes Unspecified,
        /// and a missing AdapterTypeId becomes the enum's default value.
        /// </summary>
        private AssetManagementNetworkAdapterDTO ConvertNetworkAdapter(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            return new AssetManagementNetworkAdapterDTO()
            {
                Manufacturer = item.TryGetValue<string>("Manufacturer"),
                Description = item.TryGetValue<string>("Name"),
                MACAddress = item.TryGetValue<string>("MACAddress"),
                DeviceID = item.TryGetValue<string>("DeviceID"),
                MaxSpeed = item.TryGetValue<string>("MaxSpeed"),
                Speed = item.TryGetValue<string>("Speed"),
                Status = item.TryGetValue<string>("Status"),
                StatusInfo = item.TryGetValue<int?>("StatusInfo"),
                AdapterTypeId = ((AssetManagementNetworkAdapterTyp?)item.TryGetValue<int?>("AdapterTypeId")).GetValueOrDefault(),
                NetConnectionStatus = (NetworkAdapterNetConnectionStatus?)item.TryGetValue<int?>("NetConnectionStatus") ?? NetworkAdapterNetConnectionStatus.Unspecified,
                IsPhysicalAdapter = item.TryGetValue<bool>("PhysicalAdapter"),
                IsNetEnabled = item.TryGetValue<bool>("NetEnabled"),
            };
        }

        /// <summary>
        /// Only an address that parses as IPv4 is returned in text form. IPv6, unparsable or null
        /// input gives an empty string, so the caller keeps scanning for an IPv4 entry: "fe80::1"
        /// yields "".
        /// </summary>
        private string GetIpV4Address(string? ip)
        {
            if (IPAddress.TryParse(ip, out IPAddress? address))
            {
                switch (address.AddressFamily)
                {
                    case AddressFamily.InterNetwork:
                        return address.ToString();

                    case AddressFamily.InterNetworkV6:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        public override Contracts.VariableWizard.IVariableWizardTaskResult CreateTaskResult(Contracts.VariableWizard.IVariableWizardTaskResult parentResult)
        {
            // The sub-result is stored in TaskResult before it is returned, which lets
            // InventoryData later replace its waiting message with the loading message.
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("22380", "Netzwerk Adapter"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.NetworkAdapter, 1u, false);
            return TaskResult;
        }
    }
}
