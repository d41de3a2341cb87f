/*
 * Collects the mapped network drives of the machine behind a WMI scope and stores them on the
 * shared WMI information object. CreateTaskResult sets up the sub-result that InventoryData
 * reports progress on; if it has not run, the null-conditional call skips the progress message.
 * InventoryData gets the CIMV2 scope, queries Win32_MappedLogicalDisk and lets ConvertMappedDrive
 * turn each returned object into a DTO. A failed scope lookup or a failing query comes back as an
 * error result.
 */
namespace DocuBoard.Inventory.Implementation.Hardware
{
    using DocuBoard.Common.Helper;
    using DocuBoard.Contracts.Images;
    using DocuBoard.Contracts.VariableWizard;
    using DocuBoard.Inventory.Common;
    using DocuBoard.Inventory.Interfaces;
    using Bradefen.Data.WebServices.Monitoring;
    using System;
    using System.Linq;
    using System.Management;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Inventory for GetNetworkDrivesAsync
    /// </summary>
    public class NetworkDrivesInventoryHelper : InventoryHelperBase
    {
        public NetworkDrivesInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        public async override Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16276", "Lade Netzlaufwerke..."));
            // Cancellation is checked before any WMI work starts, so a request that is already
            // cancelled ends with the localized cancel message and no query runs.
            if (token.IsCancellationRequested)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
            }
            var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);
            // The scope error is wrapped in the result type this method returns, so the caller
            // sees the scope lookup's own error.
            if (scopeResult.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
            }

            // Each WMI object goes through ConvertMappedDrive, which receives the same token as
            // Get.
            var inventoryHelper = new ManagementObjectSearcherHelper<AssetManagementMappedDriveDTO>(scopeResult.Data, "SELECT * FROM Win32_MappedLogicalDisk", ConvertMappedDrive);

            try
            {
                // Only the scope lookup is awaited; the query itself runs synchronously on the
                // calling thread.
                var queryInformation = inventoryHelper.Get(token);

                wmiInformation.AssetManagementMappedDriveDTO = queryInformation.ToArray();

                // The caller's DTO is filled in place and returned through an implicit conversion
                // to the result type, so the caller's object also carries the drives.
                return wmiInformation;
            }
            catch (Exception exception)
            {
                // The exception is not passed to the logger here; it reaches the caller only
                // inside the returned result.
                InventoryLogger.Error("Unhandled exception while 'GetMappedDriveAsync'.");
                return Result<AssetManagementWMIInformationDTO>.FromException(exception);
            }
        }

        /// <summary>
        /// Maps one Win32_MappedLogicalDisk object to a DTO, renaming VolumeName to RemotePath,
        /// Size to Space and ProviderName to Path, with FreeSpace and Size kept as strings. Returns
        /// null instead of a DTO once cancellation is requested.
        /// </summary>
        private AssetManagementMappedDriveDTO ConvertMappedDrive(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            var mapped = new AssetManagementMappedDriveDTO
            {
                DriveName = item.TryGetValue<string>("Name"),
                RemotePath = item.TryGetValue<string>("VolumeName"),
                Description = item.TryGetValue<string>("Description"),
                DeviceID = item.TryGetValue<string>("DeviceID"),
                FileSystem = item.TryGetValue<string>("FileSystem"),
                FreeSpace = item.TryGetValue<string>("FreeSpace"),
                InstallDate = item.TryGetValue<DateTime?>("InstallDate"),
                Status = item.TryGetValue<string>("Status"),
                StatusInfo = item.TryGetValue<int?>("StatusInfo"),
                SystemName = item.TryGetValue<string>("SystemName"),
                VolumeSerialNumber = item.TryGetValue<string>("VolumeSerialNumber"),
                Space = item.TryGetValue<string>("Size"),
                Path = item.TryGetValue<string>("ProviderName")
            };

            return mapped;
        }

        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            // The created sub-result is kept in TaskResult, which InventoryData later updates with
            // its working message.
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16302", "Netzlaufwerke"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.NetworkDrive, 1);

            return TaskResult;
        }
    }
}
