/*
 * Builds the monitor part of a hardware inventory from WMI data and stores it on the shared WMI
 * information object. InventoryData lists monitors from the WMI namespace and turns each raw
 * object into a DTO. For each monitor it then runs a second query, matched by instance name, to
 * fill in the physical size. After a size match it runs a third query in the CIMV2 namespace to
 * fill in the resolution. The scope helper passed to InventoryData is kept in a field so the
 * follow-up queries can reuse it. Cancellation is checked before and between the queries and ends
 * the run with a localized error.
 */
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;
using Bradefen.Data.WebServices.Monitoring;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Implementation.Hardware
{
    public class MonitorInventoryHelper : InventoryHelperBase
    {
        /// <summary>
        /// Set by InventoryData and read by GetDisplaySizeAsync and GetDisplayResolutionAsync, so
        /// those two work only after InventoryData has assigned it.
        /// </summary>
        private ManagementScopeHelper _scopeHelper;

        public MonitorInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        /// <summary>
        /// Returns the same wmiInformation instance with its monitor array filled, or an error
        /// result when the scope cannot be opened, the run is cancelled or the query fails.
        /// </summary>
        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            TaskResult?.UpdateWorkingMessage(this.BradefenLocalization.GetLocalizedString("16291", "Lade Monitore..."));
            // The field has to be set here, before the per-monitor calls below read it.
            _scopeHelper = scopeHelper;
            Result<ManagementScope> managementScopeForWmiNamespace = await _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync("WMI").ConfigureAwait(false);
            if (managementScopeForWmiNamespace.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(managementScopeForWmiNamespace);
            }
            // ConvertMonitor turns each WmiMonitorID object into a DTO. Size and resolution stay
            // empty here and are filled in later, one monitor at a time.
            ManagementObjectSearcherHelper<AssetManagementMonitorDTO> managementObjectSearcherHelper = new ManagementObjectSearcherHelper<AssetManagementMonitorDTO>(managementScopeForWmiNamespace.Data, "SELECT * FROM WmiMonitorID", ConvertMonitor);
            try
            {
                IList<AssetManagementMonitorDTO> result = managementObjectSearcherHelper.Get(token);
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(this.BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }
                // Checking cancellation on every pass stops a long run after the monitor being
                // processed, so no further size or resolution queries start.
                foreach (AssetManagementMonitorDTO monitor in result)
                {
                    if (token.IsCancellationRequested)
                    {
                        return Result<AssetManagementWMIInformationDTO>.AsError(this.BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                    }
                    // Changes the monitor in place. The returned Result is not checked, so a
                    // failed size or resolution lookup leaves those fields unset and the monitor
                    // is still reported.
                    await GetDisplaySizeAsync(monitor, token);
                }
                // Runs only once every monitor has been processed, so a cancelled run never stores
                // a partial array.
                wmiInformation.AssetManagementMonitorDTO = result.ToArray<AssetManagementMonitorDTO>();
                return wmiInformation;
            }
            catch (ManagementException ex)
            {
                // These two status codes mean the monitor class is missing or unsupported on the
                // machine. That is reported as success with an empty array instead of an error,
                // and nothing is logged.
                if (ex.ErrorCode == ManagementStatus.NotSupported || ex.ErrorCode == ManagementStatus.InvalidClass)
                {
                    wmiInformation.AssetManagementMonitorDTO = new AssetManagementMonitorDTO[0];
                    return wmiInformation;
                }
                this.InventoryLogger.Error(ex.Message, ex);
                return Result<AssetManagementWMIInformationDTO>.FromException(ex);
            }
            catch (Exception ex)
            {
                this.InventoryLogger.Error(ex.Message, ex);
                return Result<AssetManagementWMIInformationDTO>.FromException(ex);
            }
        }


        /// <summary>
        /// Takes the first WmiMonitorBasicDisplayParams row that matches the monitor's instance
        /// name and copies its size values onto the monitor. If at least one row matches, it also
        /// looks up the resolution. The same monitor object is returned on success.
        /// </summary>
        private async Task<Result<AssetManagementMonitorDTO>> GetDisplaySizeAsync(AssetManagementMonitorDTO monitor, CancellationToken token)
        {
            Result<ManagementScope> managementScopeForWmiNamespace = await _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync("WMI");
            if (managementScopeForWmiNamespace.IsError)
            {
                return Result<AssetManagementMonitorDTO>.AsError(managementScopeForWmiNamespace);
            }

            // The instance name already has its backslashes doubled by ConvertMonitor, and single
            // quotes are escaped here, so the value can sit inside the quoted WQL literal.
            ManagementObjectSearcherHelper<AssetManagementMonitorDTO> searcher = new ManagementObjectSearcherHelper<AssetManagementMonitorDTO>(managementScopeForWmiNamespace.Data, "Select * from WmiMonitorBasicDisplayParams WHERE InstanceName='" + monitor.InstanceName?.Replace("'", "\\'") + "'", ConvertMonitorSize);
            if (token.IsCancellationRequested)
            {
                return Result<AssetManagementMonitorDTO>.AsError("Canceled");
            }
            try
            {
                IList<AssetManagementMonitorDTO> result = searcher.Get(token);
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementMonitorDTO>.AsError(this.BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }
                // With no matching row the monitor keeps its existing size values, and the
                // resolution lookup is skipped.
                if (result != null && result.Count > 0)
                {
                    AssetManagementMonitorDTO firstOrDefault = result.FirstOrDefault();
                    if (firstOrDefault != null)
                    {
                        monitor.ScreenHeightInCms = firstOrDefault.ScreenHeightInCms;
                    }
                    AssetManagementMonitorDTO firstOrDefault2 = result.FirstOrDefault();
                    if (firstOrDefault2 != null)
                    {
                        monitor.ScreenWidthInCms = firstOrDefault2.ScreenWidthInCms;
                    }
                    // Resolution is only looked up for monitors that got a size match.
                    await GetDisplayResolutionAsync(monitor, token);
                }
                return Result<AssetManagementMonitorDTO>.AsSuccess(monitor, null);
            }
            catch (Exception arg)
            {
                this.InventoryLogger.Error("Unhandled exception while 'GetComputerSystemAsync'.", arg);
                return Result<AssetManagementMonitorDTO>.FromException(arg);
            }
        }

        /// <summary>
        /// Queries every Win32_VideoController without filtering by monitor and copies the first
        /// row's resolution. So every monitor that reaches this method gets the resolution of the
        /// first controller returned.
        /// </summary>
        private async Task<Result<AssetManagementMonitorDTO>> GetDisplayResolutionAsync(AssetManagementMonitorDTO monitor, CancellationToken token)
        {
            Result<ManagementScope> managementScopeForWmiNamespace = await _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2);
            if (managementScopeForWmiNamespace.IsError)
            {
                return Result<AssetManagementMonitorDTO>.AsError(managementScopeForWmiNamespace);
            }

            ManagementObjectSearcherHelper<AssetManagementMonitorDTO> searcher = new ManagementObjectSearcherHelper<AssetManagementMonitorDTO>(managementScopeForWmiNamespace.Data, "Select * from Win32_VideoController", ConvertMonitorResolution);
            if (token.IsCancellationRequested)
            {
                return Result<AssetManagementMonitorDTO>.AsError("Canceled");
            }
            try
            {
                IList<AssetManagementMonitorDTO> result = searcher.Get(token);
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementMonitorDTO>.AsError(this.BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }
                // An empty or null result leaves Resolution unchanged, and the call still counts
                // as success.
                if (result != null && result.Count > 0)
                {
                    AssetManagementMonitorDTO firstOrDefault = result.FirstOrDefault();
                    if (firstOrDefault != null)
                    {
                        monitor.Resolution = firstOrDefault.Resolution;
                    }
                }
                return Result<AssetManagementMonitorDTO>.AsSuccess(monitor, null);
            }
            catch (Exception arg)
            {
                this.InventoryLogger.Error("Unhandled exception while 'GetComputerSystemAsync'.", arg);
                return Result<AssetManagementMonitorDTO>.FromException(arg);
            }
        }

        /// <summary>
        /// Returns null once cancellation is requested, so no DTO is built from the object.
        /// </summary>
        private AssetManagementMonitorDTO? ConvertMonitor(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }
            // The EDID-style text fields come as ushort arrays and are decoded by UIntToString.
            // WeekOfManufacture and YearOfManufacture are read directly.
            return new AssetManagementMonitorDTO
            {
                InstanceName = ConverterExtensions.TryGetValue<string>(item, "InstanceName").Replace("\\", "\\\\"),
                ManufacturerName = UIntToString(ConverterExtensions.TryGetValue<ushort[]>(item, "ManufacturerName")),
                ProductCodeID = UIntToString(ConverterExtensions.TryGetValue<ushort[]>(item, "ProductCodeID")),
                SerialNumberID = UIntToString(ConverterExtensions.TryGetValue<ushort[]>(item, "SerialNumberID")),
                Name = UIntToString(ConverterExtensions.TryGetValue<ushort[]>(item, "UserFriendlyName")),
                WeekOfManufacture = ConverterExtensions.TryGetValue<int?>(item, "WeekOfManufacture"),
                YearOfManufacture = ConverterExtensions.TryGetValue<string>(item, "YearOfManufacture")
            };
        }

        /// <summary>
        /// The values are stored without conversion, for example MaxHorizontalImageSize 53 gives
        /// ScreenWidthInCms 53. Vertical maps to height and horizontal to width.
        /// </summary>
        private AssetManagementMonitorDTO? ConvertMonitorSize(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }
            AssetManagementMonitorDTO assetManagementMonitorDTO = new AssetManagementMonitorDTO
            {
                ScreenHeightInCms = ConverterExtensions.TryGetValue<int>(item, "MaxVerticalImageSize"),
                ScreenWidthInCms = ConverterExtensions.TryGetValue<int>(item, "MaxHorizontalImageSize")
            };
            return assetManagementMonitorDTO;
        }

        /// <summary>
        /// Builds the resolution text from the controller's current resolution, for example 1920
        /// and 1080 give "1920 X 1080".
        /// </summary>
        private AssetManagementMonitorDTO? ConvertMonitorResolution(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }
            AssetManagementMonitorDTO assetManagementMonitorDTO = new AssetManagementMonitorDTO
            {
                Resolution = ConverterExtensions.TryGetValue<string>(item, "CurrentHorizontalResolution") + " X " + ConverterExtensions.TryGetValue<string>(item, "CurrentVerticalResolution")
            };
            return assetManagementMonitorDTO;
        }

        /// <summary>
        /// Turns each ushort into a character by its code point and stops at the first zero. For
        /// example, [65, 66, 67, 0, 0] gives "ABC" and ignores the zero padding.
        /// </summary>
        private string UIntToString(ushort[] input)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (ushort item in input.EmptyIfNull().TakeWhile((ushort f) => f != 0))
            {
                stringBuilder.Append(char.ConvertFromUtf32(item));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Makes a sub-result under the parent, without a percentage display, and keeps it in
        /// TaskResult so InventoryData can post its progress message to it.
        /// </summary>
        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16311", "Monitore"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), withPercentage: false, ImageService.Monitors, 1u);

            return TaskResult;
        }
    }
}
