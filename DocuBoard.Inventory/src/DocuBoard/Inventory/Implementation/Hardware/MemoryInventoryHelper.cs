/*
 * Collects the machine's memory modules, memory arrays and the links between them through three
 * WMI queries, and stores the results on the shared WMI information object. InventoryData runs the
 * three stages in a fixed order. Each stage obtains the Cimv2 management scope, runs a SELECT *
 * query with a per-row converter, and wraps the rows or any exception in a Result. The first
 * failing stage ends the run, and its message becomes the overall error. Progress text goes to the
 * sub-result built by CreateTaskResult, so that method must run first or the progress updates are
 * skipped.
 */
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Implementation.Hardware
{
    /// <summary>
    /// TaskResult, InventoryLogger, BradefenLocalization and ImageService are not declared here;
    /// they are inherited from InventoryHelperBase, which receives the three constructor services.
    /// </summary>
    public class MemoryInventoryHelper : InventoryHelperBase
    {
        public MemoryInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService) : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        /// <summary>
        /// Fills three fields of the passed-in wmiInformation in place and returns that same
        /// object, so the caller's instance is modified even when an error is returned.
        /// </summary>
        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            // The first progress update sets only the message; the later ones also pass 50 and 80
            // as the progress value.
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16284", "Lade Arbeitsspeicher..."));
            var memories = await GetMemories(scopeHelper, token);
            // Data is stored before the error check, so a failed stage still writes whatever its
            // result carries. Fields filled by earlier stages stay set on the object after the
            // error returns.
            wmiInformation.AssetManagementMemoryDTO = memories.Data;
            if (memories.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(memories.Message);
            }

            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16285", "Lade Arbeitsspeicher Arrays..."), 50);
            var memoryArrrays = await GetMemoryArrays(scopeHelper, token);
            wmiInformation.AssetManagementMemoryArrayDTO = memoryArrrays.Data;
            if (memoryArrrays.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(memoryArrrays.Message);
            }

            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16286", "Lade Arbeitsspeicher Positionen..."), 80);
            // This is the last stage, so it runs only when both modules and arrays succeeded.
            var memoryLocations = await GetMemoryLocations(scopeHelper, token);
            wmiInformation.AssetManagementPhysicalMemoryLocation = memoryLocations.Data;
            if (memoryLocations.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(memoryLocations.Message);
            }

            // The DTO is returned through an implicit conversion to the Result type rather than an
            // explicit success call.
            return wmiInformation;
        }

        /// <summary>
        /// Returns the installed modules as an array. If the query finds no rows, it returns one
        /// generated placeholder entry, so a success here never carries an empty array.
        /// </summary>
        private async Task<Result<AssetManagementMemoryDTO[]>> GetMemories(ManagementScopeHelper scopeHelper, CancellationToken token)
        {
            // Cancellation is checked before any WMI work starts, and it yields a localized error
            // result rather than an exception.
            if (token.IsCancellationRequested)
            {
                return Result<AssetManagementMemoryDTO[]>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
            }

            // The scope is requested again in each stage. A scope failure is passed on as this
            // method's error without reaching the query.
            var createScopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(ScopeType.Cimv2).ConfigureAwait(false);
            if (createScopeResult.IsError)
            {
                return Result<AssetManagementMemoryDTO[]>.AsError(createScopeResult);
            }

            // The searcher calls ConvertMemory for each row of the query, handing it the same
            // token.
            var helper = new ManagementObjectSearcherHelper<AssetManagementMemoryDTO>(createScopeResult.Data, @"SELECT * FROM Win32_PhysicalMemory", ConvertMemory);
            try
            {
                var memories = helper.Get(token);
                // Some machines report no physical memory rows, for example certain virtual
                // machines. One entry is then built from ComputerInfo.TotalPhysicalMemory, which
                // is a byte count, so on an 8 GiB machine Capacity becomes "8589934592".
                if (!memories.Any())
                {
                    memories = new List<AssetManagementMemoryDTO>()
                    {
                        new AssetManagementMemoryDTO()
                        {
                            Manufacturer = "UNKNOWN",
                            Description = "AUTO GENERATED FOR VIRTUAL DEVICES",
                            Capacity = new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory.ToString()
                        }
                    };
                }
                
                return Result<AssetManagementMemoryDTO[]>.AsSuccess(memories.ToArray());
            }
            catch (Exception e)
            {
                InventoryLogger.Error($"Unhandled exception while 'GetMemoriesAsync'.", e);
                return Result<AssetManagementMemoryDTO[]>.FromException(e);
            }
        }

        /// <summary>
        /// Maps one Win32_PhysicalMemory row to a DTO. When cancellation has been requested, the
        /// row is not read at all and null is returned in its place.
        /// </summary>
        private AssetManagementMemoryDTO ConvertMemory(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            // Each property is read by WMI name with the target type given to TryGetValue.
            // Location takes its value from BankLabel, and InstallDate is read only when the raw
            // value is non-null; otherwise it stays null.
            var memory = new AssetManagementMemoryDTO()
            {
                Capacity = item.TryGetValue<string>("Capacity"),
                Manufacturer = item.TryGetValue<string>("Manufacturer"),
                PartNumber = item.TryGetValue<string>("PartNumber"),
                SerialNumber = item.TryGetValue<string>("SerialNumber"),
                Speed = item.TryGetValue<string>("Speed"),
                Location = item.TryGetValue<string>("BankLabel"),
                Caption = item.TryGetValue<string>("Caption"),
                CreationClassName = item.TryGetValue<string>("CreationClassName"),
                DataWidth = item.TryGetValue<int?>("DataWidth"),
                Description = item.TryGetValue<string>("Description"),
                DeviceLocator = item.TryGetValue<string>("DeviceLocator"),
                FormFactor = item.TryGetValue<int?>("FormFactor"),
                HotSwappable = item.TryGetValue<bool?>("HotSwappable"),
                InstallDate = item["InstallDate"] == null ? (DateTime?)null : item.TryGetValue<DateTime?>("InstallDate"),
                InterleaveDataDepth = item.TryGetValue<int?>("InterleaveDataDepth"),
                InterleavePosition = item.TryGetValue<int?>("InterleavePosition"),
                MemoryType = item.TryGetValue<int?>("MemoryType"),
                Model = item.TryGetValue<string>("Model"),
                Name = item.TryGetValue<string>("Name"),
                OtherIdentifyingInfo = item.TryGetValue<string>("OtherIdentifyingInfo"),
                PositionInRow = item.TryGetValue<int?>("PositionInRow"),
                PoweredOn = item.TryGetValue<bool?>("PoweredOn"),
                Removable = item.TryGetValue<bool?>("Removable"),
                Replaceable = item.TryGetValue<bool?>("Replaceable"),
                SKU = item.TryGetValue<string>("SKU"),
                Status = item.TryGetValue<string>("Status"),
                Tag = item.TryGetValue<string>("Tag"),
                TotalWidth = item.TryGetValue<int?>("TotalWidth"),
                TypeDetail = item.TryGetValue<int?>("TypeDetail"),
                Version = item.TryGetValue<string>("Version")
            };
            return memory;
        }

        /// <summary>
        /// Follows the same pattern as GetMemories but has no placeholder, so a query with no rows
        /// yields a successful empty array.
        /// </summary>
        private async Task<Result<AssetManagementMemoryArrayDTO[]>> GetMemoryArrays(ManagementScopeHelper scopeHelper, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return Result<AssetManagementMemoryArrayDTO[]>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
            }

            var createScopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(ScopeType.Cimv2).ConfigureAwait(false);
            if (createScopeResult.IsError)
            {
                return Result<AssetManagementMemoryArrayDTO[]>.AsError(createScopeResult);
            }

            var helper = new ManagementObjectSearcherHelper<AssetManagementMemoryArrayDTO>(createScopeResult.Data, @"SELECT * FROM Win32_PhysicalMemoryArray", ConvertMemoryArray);
            try
            {
                var memoryArrays = helper.Get(token);
                return Result<AssetManagementMemoryArrayDTO[]>.AsSuccess(memoryArrays.ToArray());
            }
            catch (Exception e)
            {
                InventoryLogger.Error($"Unhandled exception while 'GetMemoryArraysAsync'.", e);
                return Result<AssetManagementMemoryArrayDTO[]>.FromException(e);
            }
        }

        /// <summary>
        /// Maps one Win32_PhysicalMemoryArray row. It returns null under cancellation, like the
        /// other converters.
        /// </summary>
        private AssetManagementMemoryArrayDTO ConvertMemoryArray(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            // The enum fields cast the nullable ushort directly, so a missing value stays null and
            // an unlisted number becomes an undefined enum value. MaxCapacity prefers
            // MaxCapacityEx and falls back to the 32-bit MaxCapacity only when the first is null.
            var memoryArrayDTO = new AssetManagementMemoryArrayDTO()
            {
                Caption = item.TryGetValue<string>("Caption"),
                CreationClassName = item.TryGetValue<string>("CreationClassName"),
                Depth = item.TryGetValue<float?>("Depth"),
                Description = item.TryGetValue<string>("Description"),
                Height = item.TryGetValue<float?>("Height"),
                HotSwappable = item.TryGetValue<bool?>("HotSwappable"),
                InstallDate = item["InstallDate"] == null ? (DateTime?)null : item.TryGetValue<DateTime?>("InstallDate"),
                Location = (Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayLocation?) item.TryGetValue<ushort?>("Location"),
                Manufacturer = item.TryGetValue<string>("Manufacturer"),
                MaxCapacity = item.TryGetValue<ulong?>("MaxCapacityEx") ?? item.TryGetValue<uint?>("MaxCapacity"),
                MemoryDevices = (int?) item.TryGetValue<ushort?>("MemoryDevices"),
                MemoryErrorCorrection = (Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayMemoryErrorCorrection?) item.TryGetValue<ushort?>("MemoryErrorCorrection"),
                Model = item.TryGetValue<string>("Model"),
                Name = item.TryGetValue<string>("Name"),
                OtherIdentifyingInfo = item.TryGetValue<string>("OtherIdentifyingInfo"),
                PartNumber = item.TryGetValue<string>("PartNumber"),
                PoweredOn = item.TryGetValue<bool?>("PoweredOn"),
                Removable = item.TryGetValue<bool?>("Removable"),
                Replaceable = item.TryGetValue<bool?>("Replaceable"),
                SerialNumber = item.TryGetValue<string>("SerialNumber"),
                SKU = item.TryGetValue<string>("SKU"),
                Status = ConvertMemoryArrayStatusFromString(item.TryGetValue<string>("Status")),
                Tag = item.TryGetValue<string>("Tag"),
                Use = (Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayUse?)item.TryGetValue<ushort?>("Use"),
                Version = item.TryGetValue<string>("Version"),
                Weight = item.TryGetValue<float?>("Weight"),
                Width = item.TryGetValue<float?>("Width")
            };
            return memoryArrayDTO;
        }

        /// <summary>
        /// Turns the WMI Status text into the enum: null input gives null, and listed texts map to
        /// their member.
        /// </summary>
        private Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus? ConvertMemoryArrayStatusFromString(string enumValue)
        {
            if (enumValue == null)
            {
                return null;
            }

            // Matching is exact and case-sensitive, and spaced texts such as "Pred Fail" map to
            // their unspaced members. "ok" or "Unknown" therefore match no case here.
            switch (enumValue)
            {
                case "OK": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.OK;
                case "Error": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.Error;
                case "Degraded": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.Degraded;
                case "Pred Fail": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.PredFail;
                case "Starting": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.Starting;
                case "Stopping": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.Stopping;
                case "Service": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.Service;
                case "Stressed": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.Stressed;
                case "NonRecover": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.NonRecover;
                case "No Contact": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.NoContact;
                case "Lost Comm": return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.LostComm;
            }

            // Any non-null text that matches no case, including an empty string, falls through to
            // Unknown.
            return Bradefen.Interfaces.Monitoring.Nable.Assets.MemoryArray.MemoryArrayStatus.Unknown;
        }

        /// <summary>
        /// Unlike the other two stages, this one is public and does not check cancellation before
        /// querying. It checks only after the rows are read.
        /// </summary>
        public async Task<Result<AssetManagementPhysicalMemoryLocationDTO[]>> GetMemoryLocations(ManagementScopeHelper scopeHelper, CancellationToken token)
        {
            var createScopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(ScopeType.Cimv2).ConfigureAwait(false);
            if (createScopeResult.IsError)
            {
                return Result<AssetManagementPhysicalMemoryLocationDTO[]>.AsError(createScopeResult);
            }

            var helper = new ManagementObjectSearcherHelper<AssetManagementPhysicalMemoryLocationDTO>(createScopeResult.Data, @"SELECT * FROM Win32_PhysicalMemoryLocation", ConvertMemoryLocation);
            try
            {
                var memoryLocations = helper.Get(token);
                // A cancellation noticed after the query discards the rows already read and
                // returns the localized cancellation error instead.
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementPhysicalMemoryLocationDTO[]>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }

                return Result<AssetManagementPhysicalMemoryLocationDTO[]>.AsSuccess(memoryLocations.ToArray());
            }
            catch (Exception e)
            {
                InventoryLogger.Error($"Unhandled exception while 'GetMemoryLocationsAsync'.", e);
                return Result<AssetManagementPhysicalMemoryLocationDTO[]>.FromException(e);
            }
        }

        /// <summary>
        /// Maps one Win32_PhysicalMemoryLocation association row, which links a memory array to a
        /// module through two WMI object paths.
        /// </summary>
        private AssetManagementPhysicalMemoryLocationDTO ConvertMemoryLocation(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            var memoryDto = new AssetManagementPhysicalMemoryLocationDTO();

            // The path holds its key value in double quotes. For
            // Win32_PhysicalMemoryArray.Tag="Physical Memory Array 0", splitting on '"' gives
            // three parts, and part 1 is the tag.
            var tmp = item.TryGetValue<string>("GroupComponent");
            var tmpSplitted = tmp?.Split('"');
            // A null path, or one without any quote, leaves the tag unset. Only the first quoted
            // value is kept when a path has several.
            if (tmpSplitted != null && tmpSplitted.Length > 1)
            {
                memoryDto.PhysicalMemoryArrayTag = tmpSplitted[1];
            }

            // The module side is parsed the same way, yielding the tag that matches the module's
            // own Tag.
            tmp = item.TryGetValue<string>("PartComponent");
            tmpSplitted = tmp?.Split('"');
            if (tmpSplitted != null && tmpSplitted.Length > 1)
            {
                memoryDto.PhysicalMemoryTag = tmpSplitted[1];
            }

            // The DTO is returned even when neither tag was found, so callers may get entries with
            // both tags empty.
            return memoryDto;
        }

        /// <summary>
        /// Creates this helper's progress entry under the parent and keeps it in TaskResult.
        /// InventoryData reports its stage messages to it.
        /// </summary>
        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            // The sub-result starts with a localized title and a waiting message, and uses the RAM
            // image from ImageService.
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16308", "Arbeitsspeicher"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), imageUri: ImageService.RAM);
            return TaskResult;
        }
    }
}
