/*
 * Counts a customer's virtual machines, servers, VM hosts, Exchange servers and DNS servers
 * through asset-management services resolved from IoC on every call. Each count comes back as a
 * string, or as localized error text when the service reports an error. GetDevices loads all
 * devices for the customer, applies a caller-supplied filter, rewrites memory sizes into gigabytes
 * and passes the list on to AddColumnsToDevices.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.BL;
using BradefenDTO = Bradefen.Data.WebServices.CQS.QueryParam.DTO.Bradefen.CustomerDTO;
using WebserviceAssignment = Bradefen.Data.WebServices.CQS.QueryParam.DTO.Bradefen.CustomerAssignmentDTO;
using WebserviceLocation = Bradefen.Data.WebServices.CQS.QueryParam.DTO.Bradefen.CustomerLocationDTO;
using WebserviceExtraData = Bradefen.Data.WebServices.CQS.QueryParam.DTO.Bradefen.ExtraTableValueDTO;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        #region Virtual Machines

        /// <summary>
        /// Loads the hosts first, then the machines of every host; a failed query for any single
        /// host aborts the count. For example, two hosts with three and zero machines give "3".
        /// </summary>
        private async Task<string> GetVmCount(int customerI3D)
        {

            var hostsResult =
                await IoC.Get<IAssetManagementVmServerService>()
                    .GetAllAssetManagementVmHostByCustomer(customerI3D);

            if (hostsResult.IsError)
                return LocalizedStrings.DocumentationPageLogic_GetVmCount_FehlerBeimLadenDerVMs;
            if (hostsResult.Data == null) return LocalizedStrings.DocumentationPageLogic_GetVmCount_FehlerBeimLadenDerVMs;
            // One request is started per host and all of them run concurrently; WhenAll returns
            // the results in host order.
            var machinesResults = await Task.WhenAll(hostsResult.Data.Select(x =>
                IoC.Get<IAssetManagementVmServerService>()
                    .GetAllAssetManagementVmMachineByVmHost(x.I3D)));
            foreach (var result in machinesResults)
            {
                if (result.IsError)
                    return LocalizedStrings.DocumentationPageLogic_GetVmCount_FehlerBeimLadenDerVMs;
            }
            // A host whose result has null Data is skipped rather than treated as an error, so it
            // adds nothing to the count.
            var machines = machinesResults.Where(x => x.Data != null).SelectMany(x => x.Data).ToList();


            List<dynamic> displayMachines = new();
            foreach (var machine in machines)
            {
                dynamic displayMachine = machine.ToExpandoObject();
                var currentHost = hostsResult.Data.FirstOrDefault(x => x.I3D == machine.VirtualMachineHostI3D);
                // A machine whose VirtualMachineHostI3D matches no loaded host is still added,
                // just without a host name or IP.
                if (currentHost != null)
                {
                    displayMachine.VirtualMachineHost = currentHost.HostName;
                    displayMachine.VirtualMachineHostIP = currentHost.IPAddress;
                }
                displayMachines.Add(displayMachine);
            }
            return displayMachines.Count().ToString();
        }
        #endregion Virtual Machines

        #region Server

        /// <summary>
        /// Uses the same customer device query as GetDevices, but keeps only the devices classed as
        /// servers.
        /// </summary>
        private async Task<string> GetServerCount(int customerI3D)
        {
            var serversResult =
                await IoC.Get<IAssetManagementServerService>()
                    .GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter() { CustomerI3D = customerI3D });

            if (serversResult.IsError)
                return LocalizedStrings.DocumentationPageLogic_GetServerCount_FehlerBeimLadenDerServer;

            // The == comparison is ordinal and case-sensitive, so a DeviceClass of "Server" is not
            // counted.
            var servers = serversResult.Data.Result.Where(x => x.DeviceClass == "server").ToList();

            return servers.Count.ToString();
        }

        private async Task<string> GetVmHostsCount(int customerI3D)
        {
            var hostsResult =
                await IoC.Get<IAssetManagementVmServerService>().GetAllAssetManagementVmHostByCustomer(customerI3D);

            if (hostsResult.IsError)
                return LocalizedStrings.DocumentationPageLogic_GetVmHostsCount_FehlerBeimLadenDerVMHosts;
            if (hostsResult.Data == null) return LocalizedStrings.DocumentationPageLogic_GetVmHostsCount_FehlerBeimLadenDerVMHosts;
            // An empty host list gives "0", while null Data gives the error text.
            return hostsResult.Data.ToList().Count.ToString();
        }

        private async Task<string> GetExchangeServerCount(int customerI3D)
        {
            var exchangeServersResult =
                await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementExServerByCustomer(customerI3D);

            // Failures here report the same localized text as the VM host count.
            if (exchangeServersResult.IsError)
                return LocalizedStrings.DocumentationPageLogic_GetVmHostsCount_FehlerBeimLadenDerVMHosts;
            if (exchangeServersResult.Data == null) return LocalizedStrings.DocumentationPageLogic_GetVmHostsCount_FehlerBeimLadenDerVMHosts;
            return exchangeServersResult.Data.ToList().Count.ToString();
        }
        private async Task<string> GetDnsServerCount(int customerI3D)
        {
            var dnsServersResult =
                await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementDnsServerByCustomer(customerI3D);

            // Failures here also report the same localized text as the VM host count.
            if (dnsServersResult.IsError)
                return LocalizedStrings.DocumentationPageLogic_GetVmHostsCount_FehlerBeimLadenDerVMHosts;
            if (dnsServersResult.Data == null) return LocalizedStrings.DocumentationPageLogic_GetVmHostsCount_FehlerBeimLadenDerVMHosts;
            return dnsServersResult.Data.ToList().Count.ToString();
        }

        #endregion Server

        #region all Devices

        /// <summary>
        /// Returns either the service's error message wrapped in a Result or the filtered, enriched
        /// list; the filter sees the raw DTOs before the memory conversion.
        /// </summary>
        private async Task<Result<List<dynamic>>> GetDevices(int customerI3D, Func<AssetManagementDeviceDTO, bool> filter)
        {
            var devicesResult =
                await IoC.Get<IAssetManagementServerService>()
                    .GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter() { CustomerI3D = customerI3D });

            if (devicesResult.IsError)
                return Result<List<dynamic>>.AsError(devicesResult.Message);

            var devices = devicesResult.Data.Result.Where(filter).ToList();
            foreach (var dto in devices)
            {
                // The value is read as bytes and converted in place on the service's DTOs; null or
                // empty values are left as they are, and non-numeric text makes long.Parse throw.
                if (!string.IsNullOrEmpty(dto.TotalPhysicalMemory))
                {
                    long megabytes = 0;
                    // Integer division drops partial megabytes before rounding; for example,
                    // 1610612736 bytes become 1536 MB and then 1.5 GB.
                    megabytes += (long.Parse(dto.TotalPhysicalMemory)) / 1048576;
                    double gigabytes = Math.Round((Convert.ToDouble(megabytes)) / 1024, 1);
                    // double.ToString uses the current culture, so the decimal separator can
                    // differ, and whole values such as 16.0 print as "16".
                    dto.TotalPhysicalMemory = gigabytes.ToString() + LocalizedStrings.Gigabytes;
                }
            }

            // The result of AddColumnsToDevices, whether success or error, is returned unchanged.
            return await AddColumnsToDevices(customerI3D, devices);
        }
        #endregion all Devices
    }
}
