/*
 * Collects motherboard data over WMI in the CIMV2 namespace and stores it on the shared WMI
 * information object. It lists Win32_BaseBoard rows first. When none come back, it builds one
 * substitute entry from the computer system manufacturer and the BIOS serial number. The first
 * entry then gets the BIOS version from Win32_BIOS and, when it has no serial number, a fixed
 * placeholder. Every query error is logged and returned as an error result.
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
    public class MotherboardInventoryHelper : InventoryHelperBase
    {
        public MotherboardInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        /// <summary>
        /// Returns the filled wmiInformation on success. Cancellation is only checked after all
        /// queries have finished, so a cancelled run still performs them.
        /// </summary>
        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16283", "Lade Mainboard..."));
            Result<ManagementScope> managementScopeForWmiNamespace = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);
            if (managementScopeForWmiNamespace.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(managementScopeForWmiNamespace);
            }
            // ConvertMotherboard copies the Win32_BaseBoard properties into one DTO per board.
            ManagementObjectSearcherHelper<AssetManagementMotherboardDTO> managementObjectSearcherHelper = new ManagementObjectSearcherHelper<AssetManagementMotherboardDTO>(managementScopeForWmiNamespace.Data, "SELECT * FROM Win32_BaseBoard", ConvertMotherboard);
            try
            {
                IList<AssetManagementMotherboardDTO> list = managementObjectSearcherHelper.Get(token);
                // The fallback below ensures the list always has exactly one entry when the board
                // query returns nothing, which lets First() further down succeed.
                if (list == null || list!.Count == 0)
                {
                    AssetManagementMotherboardDTO assetManagementMotherboardDTO = new AssetManagementMotherboardDTO();
                    // Only the first computer-system row is used. A null or blank manufacturer
                    // keeps the default text set just below.
                    ManagementObjectSearcherHelper<string> managementObjectSearcherHelper2 = new ManagementObjectSearcherHelper<string>(managementScopeForWmiNamespace.Data, "SELECT * FROM Win32_ComputerSystem", ConvertMotherboardManufacturer);
                    string availableManufacturer = managementObjectSearcherHelper2.Get(token).FirstOrDefault();
                    // Reads the BIOS serial number to use in place of the board serial that is
                    // missing.
                    ManagementObjectSearcherHelper<string> managementObjectSearcherHelper3 = new ManagementObjectSearcherHelper<string>(managementScopeForWmiNamespace.Data, "SELECT * FROM Win32_BIOS", ConvertMotherboardSerialNumber);
                    string serialNumber = managementObjectSearcherHelper3.Get(token).FirstOrDefault();
                    // German default text, used when no manufacturer name is available. It is
                    // replaced as soon as Win32_ComputerSystem gives a non-blank value.
                    assetManagementMotherboardDTO.Manufacturer = "Die Schnittstelle wird vom Hersteller nicht unterstützt.";
                    if (!string.IsNullOrWhiteSpace(availableManufacturer))
                    {
                        assetManagementMotherboardDTO.Manufacturer = availableManufacturer;
                    }
                    assetManagementMotherboardDTO.SerialNumber = serialNumber;
                    list = new List<AssetManagementMotherboardDTO> { assetManagementMotherboardDTO };
                }
                // Win32_BIOS is queried again, this time for the version, and only the first row's
                // joined version text is used.
                ManagementObjectSearcherHelper<string> managementObjectSearcherHelper4 = new ManagementObjectSearcherHelper<string>(managementScopeForWmiNamespace.Data, "SELECT * FROM Win32_BIOS", ConvertMotherboardBiosVersion);
                // Only the first board gets the BIOS version and the serial fallback. Any other
                // boards keep what ConvertMotherboard read.
                AssetManagementMotherboardDTO assetManagementMotherboardDTO2 = list.First();
                assetManagementMotherboardDTO2.BiosVersion = managementObjectSearcherHelper4.Get(token).FirstOrDefault();
                // Both null and whitespace serials are replaced, whether they came from the board
                // query or from the BIOS fallback.
                if (string.IsNullOrWhiteSpace(assetManagementMotherboardDTO2.SerialNumber))
                {
                    assetManagementMotherboardDTO2.SerialNumber = "Unknown Serial Number";
                }
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(this.BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }
                wmiInformation.AssetManagementMotherboardDTO = list;
                return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation, null);
            }
            catch (Exception arg)
            {
                this.InventoryLogger.Error("Unhandled exception while 'GetMotherboardsAsync'.", arg);
                return Result<AssetManagementWMIInformationDTO>.FromException(arg);
            }
        }

        /// <summary>
        /// Joins every entry of the BIOSVersion array with a comma and a space, for example ["A",
        /// "B"] gives "A, B". A null array gives an empty string.
        /// </summary>
        private string? ConvertMotherboardBiosVersion(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }
            return string.Join(", ", ConverterExtensions.TryGetValue<string[]>(item, "BIOSVersion") ?? Array.Empty<string>());
        }

        private string? ConvertMotherboardSerialNumber(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }
            return ConverterExtensions.TryGetValue<string>(item, "SerialNumber");
        }

        private string? ConvertMotherboardManufacturer(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }
            return ConverterExtensions.TryGetValue<string>(item, "Manufacturer");
        }

        /// <summary>
        /// Returns null once cancellation is requested. Otherwise it maps the named Win32_BaseBoard
        /// properties one to one, reading the dimensions and HotSwappable as nullable values.
        /// </summary>
        private AssetManagementMotherboardDTO? ConvertMotherboard(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }
            AssetManagementMotherboardDTO assetManagementMotherboardDTO = new AssetManagementMotherboardDTO
            {
                Manufacturer = ConverterExtensions.TryGetValue<string>(item, "Manufacturer"),
                Product = ConverterExtensions.TryGetValue<string>(item, "Product"),
                SerialNumber = ConverterExtensions.TryGetValue<string>(item, "SerialNumber"),
                Version = ConverterExtensions.TryGetValue<string>(item, "Version"),
                Depth = ConverterExtensions.TryGetValue<int?>(item, "Depth"),
                Description = ConverterExtensions.TryGetValue<string>(item, "Description"),
                Height = ConverterExtensions.TryGetValue<int?>(item, "Height"),
                HotSwappable = ConverterExtensions.TryGetValue<bool?>(item, "HotSwappable"),
                Model = ConverterExtensions.TryGetValue<string>(item, "Model"),
                Name = ConverterExtensions.TryGetValue<string>(item, "Name"),
                OtherIdentifyingInfo = ConverterExtensions.TryGetValue<string>(item, "OtherIdentifyingInfo"),
                PartNumber = ConverterExtensions.TryGetValue<string>(item, "PartNumber"),
                SKU = ConverterExtensions.TryGetValue<string>(item, "SKU"),
                Status = ConverterExtensions.TryGetValue<string>(item, "Status"),
                Width = ConverterExtensions.TryGetValue<int?>(item, "Width")
            };
             return assetManagementMotherboardDTO;
        }

        /// <summary>
        /// Unlike the other labels, the title "Mainboard" is passed as a fixed string and is not
        /// looked up through localization.
        /// </summary>
        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            TaskResult = parentResult.CreateSubResult("Mainboard", BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), withPercentage: false, ImageService.Mainboard, 1u);

            return TaskResult;
        }
    }
}
