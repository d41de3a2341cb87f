/*
 * Finds and inventories network devices by SNMP over an IP range or at a single address, expands a
 * range into addresses, finds DNS and DHCP servers, and queries a list of addresses by WMI.
 * Credentials are optional and default to empty strings, and the SNMP community string defaults to
 * "public". The WMI scan reports through an IVariableWizardTaskResult rather than an IProgress.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using System.Net;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Inventory.DataObjects;
using DocuBoard.Contracts.SNMP.Enums;
using DocuBoard.Contracts.VariableWizard;

namespace DocuBoard.Contracts.SNMP.Contracts
{
    public interface INetworkBrowser
    {
        /// <summary>
        /// Progress and token come before the range because C# needs optional parameters, here the
        /// credentials, community string and exclusion list, to follow every required one.
        /// </summary>
        Task<List<AssetManagementSNMPDetailDTO>> GetActiveNetworkDevicesInSpecifiedRangeSnmpAsync(IProgress<string> progress, CancellationToken token, string startIp, string endIp, string domain = "", string username = "",
            string password = "",
            string communityString = "public", List<string> excludedIps = null);

        /// <summary>
        /// Returns the address list directly, not as a Task; excludedIps defaults to null.
        /// </summary>
        List<IPAddress> GetIpAdddressesFromSpecifiedRangeSnmpAsync(string startIp, string endIp,
            List<string> excludedIps = null);

        Task<Result<AssetManagementSNMPDetailDTO>> InventorySnmpDeviceByIp(CancellationToken token,
            IPAddress ipToInventory, string domain = "", string username = "", string password = "",
            string communityString = "public");

        Task<string[]> GetDnsServerInNetworkAsync();

        Task<string[]> GetDhcpServerInNetworkAsync(string domain, string username, string password);

        /// <summary>
        /// Each entry is its own Result, so a failed device can sit beside successful ones instead
        /// of failing the whole call.
        /// </summary>
        Task<IList<Result<AssetManagementWMIInformationDTO>>> GetActiveNetworkDevicesWmiAsync(
            IVariableWizardTaskResult taskResult, CancellationToken token, List<string> ipAddresses, string domain = "",
            string username = "",
            string password = "", InventorySpeedingUpParameter inventorySpeedingUpParameter = null);
    }
}
