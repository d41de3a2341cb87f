using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Castle.MicroKernel;
using DocuBoard.BL.Localization;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.DNS.Contracts;
using DocuBoard.Contracts.Inventory.DataObjects;
using DocuBoard.Contracts.SNMP.Contracts;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Implementation.Services.SMNP;
using DocuBoard.Inventory.Implementation.Software;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.BL.SNMP
{
    /// <summary>
    /// Network discovery of the inventory wizards: SNMP through NetworkBrowserHelper, the DNS servers
    /// of this machine, the DHCP servers authorised in the domain, and the WMI inventory of Windows
    /// devices through every registered InventoryHelperBase step.
    /// </summary>
    public class NetworkBrowser : INetworkBrowser
    {
        private readonly IKernel _kernel;
        private readonly IDnsServerService _dnsServerService;
        private readonly NetworkBrowserHelper _snmpHelper;

        public NetworkBrowser(IKernel kernel, IDnsServerService dnsServerService, IInventoryLogger logger)
        {
            _kernel = kernel;
            _dnsServerService = dnsServerService;
            _snmpHelper = new NetworkBrowserHelper(logger);
        }

        public Task<List<AssetManagementSNMPDetailDTO>> GetActiveNetworkDevicesInSpecifiedRangeSnmpAsync(IProgress<string> progress, CancellationToken token, string startIp, string endIp, string domain = "", string username = "",
            string password = "", string communityString = "public", List<string> excludedIps = null)
        {
            return _snmpHelper.GetActiveNetworkDevicesInSpecifiedRangeSnmpAsync(progress, token, startIp, endIp, domain, username, password, communityString, excludedIps);
        }

        public List<IPAddress> GetIpAdddressesFromSpecifiedRangeSnmpAsync(string startIp, string endIp, List<string> excludedIps = null)
        {
            return _snmpHelper.GetIpAdddressesFromSpecifiedRangeSnmpAsync(startIp, endIp, excludedIps);
        }

        public Task<Result<AssetManagementSNMPDetailDTO>> InventorySnmpDeviceByIp(CancellationToken token, IPAddress ipToInventory, string domain = "", string username = "", string password = "",
            string communityString = "public")
        {
            return _snmpHelper.InventorySnmpDeviceByIp(ipToInventory, domain, username, password, communityString);
        }

        public async Task<string[]> GetDnsServerInNetworkAsync()
        {
            var servers = await _dnsServerService.GetDnsServerInNetwork(CancellationToken.None);
            return servers.Select(x => x.ServerName).Distinct().ToArray();
        }

        /// <summary>
        /// The DHCP servers authorised in the Active Directory (dHCPClass objects below NetServices
        /// of the configuration partition); without a domain the current one is asked.
        /// </summary>
        public Task<string[]> GetDhcpServerInNetworkAsync(string domain, string username, string password)
        {
            return Task.Run(() =>
            {
                var server = string.IsNullOrWhiteSpace(domain) ? string.Empty : domain + "/";
                using var rootDse = new DirectoryEntry($"LDAP://{server}RootDSE", username, password);
                var configuration = rootDse.Properties["configurationNamingContext"].Value?.ToString();
                using var netServices = new DirectoryEntry($"LDAP://{server}CN=NetServices,CN=Services,{configuration}", username, password);
                using var searcher = new DirectorySearcher(netServices, "(objectClass=dHCPClass)", new[] { "cn" }, SearchScope.OneLevel);
                using var results = searcher.FindAll();
                return results.Cast<SearchResult>()
                              .Select(x => x.Properties["cn"].Count > 0 ? x.Properties["cn"][0]?.ToString() : null)
                              .Where(x => !string.IsNullOrWhiteSpace(x) && !x.Equals("DhcpRoot", StringComparison.OrdinalIgnoreCase))
                              .Distinct(StringComparer.OrdinalIgnoreCase)
                              .ToArray();
            });
        }

        /// <summary>
        /// One result per address, in the order given. Each device gets its own set of inventory
        /// steps, each with its sub result below <paramref name="taskResult"/>. A step that fails
        /// before the device data is read ends the device with that error.
        /// </summary>
        public async Task<IList<Result<AssetManagementWMIInformationDTO>>> GetActiveNetworkDevicesWmiAsync(IVariableWizardTaskResult taskResult, CancellationToken token, List<string> ipAddresses, string domain = "",
            string username = "", string password = "", InventorySpeedingUpParameter inventorySpeedingUpParameter = null)
        {
            var results = new List<Result<AssetManagementWMIInformationDTO>>();
            foreach (var ipAddress in ipAddresses)
            {
                var steps = _kernel.GetAssignableHandlers(typeof(InventoryHelperBase))
                                   .Select(x => (InventoryHelperBase)_kernel.Resolve(x.ComponentModel.Implementation))
                                   .Where(x => inventorySpeedingUpParameter == null
                                               || (inventorySpeedingUpParameter.InventoryApplications || !(x is ApplicationInventoryHelper))
                                               && (inventorySpeedingUpParameter.InventoryDriver || !(x is DriversInventoryHelper)))
                                   .ToList();
                steps.ForEach(x => x.CreateTaskResult(taskResult));

                var scopeHelper = new ManagementScopeHelper(domain, username, password, ipAddress);
                var wmiInformation = new AssetManagementWMIInformationDTO();
                Result<AssetManagementWMIInformationDTO> deviceResult = null;
                foreach (var step in steps)
                {
                    var stepResult = await step.InventoryData(scopeHelper, wmiInformation, token);
                    if (stepResult.IsError && wmiInformation.AssetManagementDeviceDTO == null)
                    {
                        steps.Skip(steps.IndexOf(step)).ToList().ForEach(x => x.TaskResult?.CancelTask(stepResult.Message, stepResult.Solution));
                        deviceResult = Result<AssetManagementWMIInformationDTO>.AsError(stepResult);
                        break;
                    }

                    if (stepResult.IsError)
                    {
                        step.TaskResult?.CancelTask(stepResult.Message, stepResult.Solution);
                    }
                    else
                    {
                        step.TaskResult?.FinishTask(BradefenLocalization.Instance.GetLocalizedString("28dd1b0c-d085-455f-8d21-393d55c369cd", "Done"));
                    }
                }

                results.Add(deviceResult ?? Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation));
            }

            return results;
        }
    }
}
