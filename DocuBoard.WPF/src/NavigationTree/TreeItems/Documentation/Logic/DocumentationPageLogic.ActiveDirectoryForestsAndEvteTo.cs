/*
 * Builds row lists for documentation tables about a customer's Active Directory forests and
 * domains and its virtual machine hosts and machines. Each public method loads DTOs through
 * services resolved from the IoC container and reshapes them into plain objects. The AD methods
 * first filter every known domain down to the customer's, load each full domain one at a time,
 * then flatten the forests or domains and turn each into an ExpandoObject whose mode enum is
 * replaced by a localized label. The VM methods start from the customer's hosts and scale storage
 * and memory by BitToGbMultiplier.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Interfaces.BL;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        public async Task<Result<List<object>>> GetActiveDirectoryAdForest(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<AssetManagementDomainDTO>> adDomainResult = await IoC.Get<IAssetManagementAdServerService>().GetAssetManagementDomains();
            // All domains are fetched and then filtered here by customer, so the service call does
            // not depend on customerI3D.
            List<int> domainIDs = adDomainResult.Data.Where((x) => x.CustomerI3D == customerI3D).Select(y => y.I3D).ToList();
            // A customer with no matching domain gets an error result, not an empty list.
            if (domainIDs.Count == 0)
                return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains);
            List<AssetManagementDomainDTO> domains = new List<AssetManagementDomainDTO>();
            foreach (int currentID in domainIDs)
            {
                // Full domains are requested one after another; a domain whose result has no data
                // is skipped without failing the whole call.
                DocuBoard.Common.Helper.Result<AssetManagementDomainDTO> domainResult = await IoC.Get<IActiveDirectoryDomainService>().GetFullDomain(currentID);
                if (domainResult.Data != null)
                    domains.Add(domainResult.Data);
            }
            // Flattens the forests of every loaded domain, so two domains each with one forest
            // give two rows.
            IEnumerable<AssetManagementADForestDTO> forests = domains.SelectMany(x => x.Forests);
            List<ExpandoObject> result = forests.Select(x => x.ToExpandoObject()).ToList();
            // Each expando must hold ForestMode as an ADForestMode value; it is overwritten by its
            // localized text so the table shows a label instead of an enum.
            foreach (ExpandoObject expando in result)
            {
                ((IDictionary<string, object>)expando)[nameof(AssetManagementADForestDTO.ForestMode)] =
                    ForestModeToString((ADForestMode)((IDictionary<string, object>)expando)[nameof(AssetManagementADForestDTO.ForestMode)]);
            }
            // Rows are returned as object so callers can bind expandos and DTOs through the same
            // result type.
            return Result<List<object>>.AsSuccess(result.Cast<object>().ToList());
        }
        
        /// <summary>
        /// Maps each known forest functional level to its localized label; any other value falls to
        /// the Unknown text.
        /// </summary>
        private string ForestModeToString(ADForestMode mode)
        {
            switch (mode)
            {
                case ADForestMode.ADForestMode2003:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2003;
                case ADForestMode.ADForestMode2000:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2000;
                case ADForestMode.ADForestMode2008:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2008;
                case ADForestMode.ADForestMode2008R2:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2008R2;
                case ADForestMode.ADForestMode2012:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2012;
                case ADForestMode.ADForestMode2012R2:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2012R2;
                case ADForestMode.ADForestMode2016:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2016;
                default:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_Unknown;
            }
        }
        
        public async Task<Result<List<object>>> GetActiveDirectoryAdDomains(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<AssetManagementDomainDTO>> adDomainResult = await IoC.Get<IAssetManagementAdServerService>().GetAssetManagementDomains();
            // Same customer filtering and error handling as the forest query above.
            List<int> domainIDs = adDomainResult.Data.Where((x) => x.CustomerI3D == customerI3D).Select(y => y.I3D).ToList();
            if (domainIDs.Count == 0)
                return Result<List<object>>.AsError(LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains);
            List<AssetManagementDomainDTO> domains = new List<AssetManagementDomainDTO>();
            foreach (int currentID in domainIDs)
            {
                DocuBoard.Common.Helper.Result<AssetManagementDomainDTO> domainResult = await IoC.Get<IActiveDirectoryDomainService>().GetFullDomain(currentID);
                if (domainResult.Data != null)
                    domains.Add(domainResult.Data);
            }
            // Flattens two levels: every domain of every forest of every loaded domain becomes its
            // own row.
            List<AssetManagementADDomainDTO> adDomains = domains.SelectMany(x => x.Forests.SelectMany(y => y.Domains)).ToList();
            List<ExpandoObject> result = adDomains.Select(x => x.ToExpandoObject()).ToList();
            // DomainMode is swapped for localized text in place, in the same way as ForestMode in
            // the forest query.
            foreach (ExpandoObject expando in result)
            {
                ((IDictionary<string, object>)expando)[nameof(AssetManagementADDomainDTO.DomainMode)] =
                    DomainModeToString((ADDomainMode)((IDictionary<string, object>)expando)[nameof(AssetManagementADDomainDTO.DomainMode)]);
            }
            return Result<List<object>>.AsSuccess(result.Cast<object>().ToList());
        }
        
        /// <summary>
        /// Most domain levels from 2003 upward reuse the forest-level labels; only the 2000 modes,
        /// 2012 R2 and Unknown come from separate keys.
        /// </summary>
        private string DomainModeToString(ADDomainMode mode)
        {
            switch (mode)
            {
                case ADDomainMode.ADDomainMode2000Native:
                    return LocalizedStrings.DocumentationPageLogic_DomainModeToString_ADDomainMode2000Native;
                case ADDomainMode.ADDomainMode2000Mixed:
                    return LocalizedStrings.DocumentationPageLogic_DomainModeToString_ADDomainMode2000Mixed;
                case ADDomainMode.ADDomainMode2003Interim:
                    // The Interim and full 2003 domain levels both produce the same label.
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2003;
                case ADDomainMode.ADDomainMode2003:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2003;
                case ADDomainMode.ADDomainMode2008:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2008;
                case ADDomainMode.ADDomainMode2008R2:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2008R2;
                case ADDomainMode.ADDomainMode2012:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2012;
                case ADDomainMode.ADDomainMode2012R2:
                    return LocalizedStrings.DocumentationPageLogic_DomainModeToString_ADDomainMode2012R2;
                case ADDomainMode.ADDomainMode2016:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2016;
                default:
                    return LocalizedStrings.DocumentationPageLogic_ForestModeToString_Unknown;
            }
        }

        public async Task<Result<List<object>>> GetEvteToMachines(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<AssetManagementVMHostDTO>> hostsResult =
                await IoC.Get<IAssetManagementVmServerService>().GetAllAssetManagementVmHostByCustomer(customerI3D);
            // A failed host query is passed on with its message; missing data on success is
            // treated as no hosts.
            if (hostsResult.IsError)
                return Result<List<object>>.AsError(hostsResult.Message);

            if (hostsResult.Data == null)
                return Result<List<object>>.AsSuccess(new List<object>());

            // Starts one machine query per host and waits for all of them, so they run
            // concurrently rather than in sequence.
            DocuBoard.Common.Helper.Result<List<AssetManagementVMMachineDTO>>[] machineResults = await Task.WhenAll(
                hostsResult.Data.Select(x => IoC.Get<IAssetManagementVmServerService>()
                    .GetAllAssetManagementVmMachineByVmHost(x.I3D)));

            // Any single failed host query fails the whole call, reporting the message of the
            // first failure in host order.
            foreach (DocuBoard.Common.Helper.Result<List<AssetManagementVMMachineDTO>> machineResult in machineResults)
            {
                if (machineResult.IsError)
                    return Result<List<object>>.AsError(machineResult.Message);
            }

            // Results without data are dropped before flattening, so a host whose result has no
            // data adds no machines.
            List<AssetManagementVMMachineDTO> machines = machineResults
                .Where(x => x.Data != null)
                .SelectMany(x => x.Data)
                .ToList();
            
            List<ExpandoObject> result = new List<ExpandoObject>();
            
            foreach (AssetManagementVMMachineDTO machine in machines)
            {
                // The DTO's own storage fields are overwritten with the scaled values, so the
                // machine objects from the service result are changed, not copied.
                machine.TotalStorage = machine.TotalStorage / BitToGbMultiplier;
                machine.UsedStorage = machine.UsedStorage / BitToGbMultiplier;

                // Declared dynamic so host fields can be added to the expando as new members.
                dynamic expandoMachine = machine.ToExpandoObject();

                // Linear search over the hosts for each machine; a machine whose host is not found
                // keeps no VirtualMachineHost or VirtualMachineHostIPAddress members at all.
                AssetManagementVMHostDTO host =
                    hostsResult.Data.FirstOrDefault(x => x.I3D == machine.VirtualMachineHostI3D);

                if (host != null)
                {
                    expandoMachine.VirtualMachineHost = host.HostName;
                    expandoMachine.VirtualMachineHostIPAddress = host.IPAddress;
                }
                
                result.Add(expandoMachine);
            }

            return Result<List<object>>.AsSuccess(result.Cast<object>().ToList());
        }

        public async Task<Result<List<object>>> GetEvteToHosts(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<AssetManagementVMHostDTO>> hostsResult =
                await IoC.Get<IAssetManagementVmServerService>().GetAllAssetManagementVmHostByCustomer(customerI3D);
            if (hostsResult.IsError)
                return Result<List<object>>.AsError(hostsResult.Message);

            // Null data on success yields an empty list, matching the machine query.
            if (hostsResult.Data == null)
                return Result<List<object>>.AsSuccess(new List<object>());

            // Memory is divided without rounding, while the storage values below are rounded to
            // whole numbers.
            hostsResult.Data.ForEach(x => x.MemorySize = x.MemorySize / BitToGbMultiplier);
            // Null storage stays null; otherwise the quotient is rounded to zero decimals with
            // Math.Round's default to-even rule, so 12.5 becomes 12 and 13.5 becomes 14, then
            // stored back as a long.
            hostsResult.Data.ForEach(x => x.TotalStorage = x.TotalStorage.HasValue ? (long)Math.Round(x.TotalStorage.Value / BitToGbMultiplier, 0) : (long?)null);
            hostsResult.Data.ForEach(x => x.UsedStorage = x.UsedStorage.HasValue ? (long)Math.Round(x.UsedStorage.Value / BitToGbMultiplier, 0) : (long?)null);

            return Result<List<object>>.AsSuccess(hostsResult.Data.Cast<object>().ToList());
        }
    }
}
