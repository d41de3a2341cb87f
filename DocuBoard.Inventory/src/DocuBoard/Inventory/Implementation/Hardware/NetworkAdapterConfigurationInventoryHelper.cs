/*
 * Reads the network adapter configurations from Win32_NetworkAdapterConfiguration in the CIMV2
 * namespace and stores them on the shared WMI information object as an array of port DTOs.
 * ConvertPort maps each WMI object and splits the DNS suffix search list into its first and second
 * entries. Failures are logged and returned as error results.
 */
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;
using Bradefen.Data.WebServices.Monitoring;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Implementation.Hardware
{
    public class NetworkAdapterConfigurationInventoryHelper : InventoryHelperBase
    {
        public NetworkAdapterConfigurationInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        /// <summary>
        /// One query gives every configuration row. Cancellation after the query returns a
        /// localized error and leaves wmiInformation unchanged.
        /// </summary>
        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16275", "Lade Netzwerk Adapter Konfigurationen..."));
            Result<ManagementScope> managementScopeForWmiNamespace = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);
            if (managementScopeForWmiNamespace.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(managementScopeForWmiNamespace);
            }
            ManagementObjectSearcherHelper<AssetManagementPortDTO> managementObjectSearcherHelper = new ManagementObjectSearcherHelper<AssetManagementPortDTO>(managementScopeForWmiNamespace.Data, "SELECT * FROM Win32_NetworkAdapterConfiguration", ConvertPort);
            try
            {
                IList<AssetManagementPortDTO> result = managementObjectSearcherHelper.Get(token);
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(this.BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }
                // The whole array is replaced, so results from an earlier run are not merged in.
                wmiInformation.AssetManagementPortDTO = result.ToArray<AssetManagementPortDTO>();
                return wmiInformation;
            }
            catch (Exception arg)
            {
                this.InventoryLogger.Error("Unhandled exception while 'GetPortsAsync'.", arg);
                return Result<AssetManagementWMIInformationDTO>.FromException(arg);
            }
        }

        /// <summary>
        /// Makes the sub-result without a percentage display and stores it in TaskResult, where
        /// InventoryData posts its progress message.
        /// </summary>
        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16301", "Netzwerk Adapter Konfiguration"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), withPercentage: false, ImageService.NetworkAdapter, 1u);

            return TaskResult;
        }

        private AssetManagementPortDTO? ConvertPort(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }
            // Only the first two entries of the suffix list are kept, and any others are dropped.
            string[] dnsSuffixes = ConverterExtensions.TryGetValue<string[]>(item, "DNSDomainSuffixSearchOrder");
            // A missing or empty suffix list gives empty strings, not null. For example,
            // ["a.local"] gives "a.local" as primary and an empty secondary.
            AssetManagementPortDTO assetManagementPortDTO = new AssetManagementPortDTO
            {
                ServiceName = ConverterExtensions.TryGetValue<string>(item, "ServiceName"),
                DHCPEnabled = ConverterExtensions.TryGetValue<bool>(item, "DHCPEnabled"),
                DHCPLeaseExpires = ConverterExtensions.TryGetValue<DateTime?>(item, "DHCPLeaseExpires"),
                DNSDomain = ConverterExtensions.TryGetValue<string>(item, "DNSDomain"),
                DNSHostName = ConverterExtensions.TryGetValue<string>(item, "DNSHostName"),
                DNSDomainSuffixSearchOrderPrimary = ((dnsSuffixes != null && dnsSuffixes.Length != 0) ? dnsSuffixes[0] : string.Empty),
                DNSDomainSuffixSearchOrderSecondary = ((dnsSuffixes != null && dnsSuffixes.Length > 1) ? dnsSuffixes[1] : string.Empty)
            };
            return assetManagementPortDTO;
        }
    }
}
