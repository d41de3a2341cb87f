/*
 * Collects the volume inventory of a remote machine over WMI and stores it on the asset
 * information object. InventoryData opens the CIMV2 scope and converts each Win32_Volume row to a
 * DTO. It then reads Win32_EncryptableVolume from a separate namespace and joins the encryption
 * flag on DeviceID. Finally a BitLocker status lookup, matched by volume name, writes onto the
 * resulting DTOs. The scope helper handed to InventoryData is kept in a field, so the private
 * lookups depend on InventoryData having set it first.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.LogicalDevice;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Common.Bitlocker;
using DocuBoard.Inventory.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Implementation.Hardware
{
    public class LogicalDeviceInventoryHelper : InventoryHelperBase
    {
        #region Fields

        /// <summary>
        /// Assigned at the start of InventoryData and read by GetEncryptedLogicalDevicesAsync and
        /// LoadLogicalDevicesBitlockerStates for the scope, credentials and IP, so those methods
        /// only work after that assignment.
        /// </summary>
        private ManagementScopeHelper _scopeHelper;

        #endregion

        #region Constructor

        public LogicalDeviceInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        #endregion

        #region Publics


        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            // TaskResult is null until CreateTaskResult has run, so the progress message is
            // skipped in that case.
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16274", "Lade Logische Laufwerke..."));

            this._scopeHelper = scopeHelper;
            // A failure to open the scope is passed on as the error of this method, and no query
            // is made.
            var loadingLogicalDevicesResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);
            if (loadingLogicalDevicesResult.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(loadingLogicalDevicesResult);
            }

            // The searcher calls ConvertLogicalDevice once per returned volume object.
            var helper = new ManagementObjectSearcherHelper<AssetManagementLogicalDeviceDTO>(loadingLogicalDevicesResult.Data, "SELECT * FROM Win32_Volume", ConvertLogicalDevice);

            try
            {
                var logicalDevices = helper.Get(token);
                // A cancelled query gives an error result, so partial volume data is never stored
                // on wmiInformation.
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }

                // Unlike the scope failure above, any failure here is not fatal. It only skips the
                // join below.
                var encryptedLogicalDevicesResult = await GetEncryptedLogicalDevicesAsync(BradefenLocalization, token).ConfigureAwait(false);
                IList<AssetManagementLogicalDeviceDTO> logicalDisk;
                // The join rebuilds every DTO, copying the volume fields and taking only
                // IsEncrypted from the encryption entry.
                if (encryptedLogicalDevicesResult != null && encryptedLogicalDevicesResult.Data != null)
                {
                    // This is a left outer join on DeviceID, so every volume is kept. A volume
                    // with no encryption match gets IsEncrypted false. A volume whose key matches
                    // several encryption entries appears once per match.
                    logicalDisk = logicalDevices.GroupJoin(encryptedLogicalDevicesResult.Data, device => device.DeviceID, encrypted => encrypted.DeviceID,
                        (device, grouped) => new { device, grouped })
                        .SelectMany(c => c.grouped.DefaultIfEmpty(), (c, groupedItem) => new AssetManagementLogicalDeviceDTO
                        {
                            VolumeName = c.device.VolumeName,
                            MaxCapacity = c.device.MaxCapacity,
                            FreeCapacity = c.device.FreeCapacity,
                            IsEncrypted = groupedItem?.IsEncrypted ?? false,
                            Automount = c.device.Automount,
                            DeviceID = c.device.DeviceID,
                            FileSystem = c.device.FileSystem,
                            PersistentVolumeID = c.device.PersistentVolumeID,
                            SerialNumber = c.device.SerialNumber,
                            Status = c.device.Status,
                            Name = c.device.Name,
                            StatusInfo = c.device.StatusInfo,
                            DriveType = c.device.DriveType,
                        }).ToList();
                }
                else
                {
                    // With no encryption data, the converted volumes are used unchanged and this
                    // method sets no IsEncrypted value.
                    logicalDisk = logicalDevices;
                }

                // Runs after the join because the join creates new DTO instances, and a status set
                // earlier would not be copied over.
                await LoadLogicalDevicesBitlockerStates(logicalDisk);

                wmiInformation.AssetManagementLogicalDeviceDTO = logicalDisk.ToArray();

                return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
            }
            catch (ManagementException mex)
            {
                InventoryLogger.Error("Unhandled Management Exception while 'GetLogicalDevicesAsync'.", mex);

                // These three WMI codes are treated as a machine without volume information. Such
                // a run succeeds with an empty array, and any other management error becomes an
                // error result.
                if (mex.ErrorCode == ManagementStatus.NotFound ||
                    mex.ErrorCode == ManagementStatus.Unexpected ||
                    mex.ErrorCode == ManagementStatus.InvalidClass)
                {
                    // unfortunately still no Information
                    wmiInformation.AssetManagementLogicalDeviceDTO = new AssetManagementLogicalDeviceDTO[0];

                    return wmiInformation;
                }

                return Result<AssetManagementWMIInformationDTO>.FromException(mex);
            }
            catch (Exception ex)
            {
                // Any non-WMI failure, including one from the BitLocker lookup, is logged and
                // returned as an error result instead of being thrown.
                InventoryLogger.Error("Unhandled exception while 'GetLogicalDevicesAsync'.", ex);

                return Result<AssetManagementWMIInformationDTO>.FromException(ex);
            }
        }

        /// <summary>
        /// Creates the progress sub-result under the parent's result and keeps it in TaskResult,
        /// where InventoryData reports its working message.
        /// </summary>
        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16300", "Logische Laufwerke"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.LogicalDevice);
            return TaskResult;
        }

        #endregion

        #region Privates

        /// <summary>
        /// Matches each reported drive letter to the first volume whose trimmed, lower-cased
        /// VolumeName equals it. A volume built as "E: " from drive letter "E:" and no description
        /// trims to "e:" and matches "E:". Statuses with no match are ignored, and when the join
        /// produced duplicates only the first copy receives the status.
        /// </summary>
        private async Task LoadLogicalDevicesBitlockerStates(IList<AssetManagementLogicalDeviceDTO> logicalDisk)
        {
            // The helper is disposed when the lookup finishes. It uses the same domain and
            // credentials as the WMI scope.
            using (var helper = new BitlockerStatusHelper(_scopeHelper.Domain, _scopeHelper.Username, _scopeHelper.Password, InventoryLogger))
            {
                var result = await helper.GetRemoteBitlockerStatus(_scopeHelper.Ip);
                // A null result or an empty item list leaves every BitlockerStatus untouched.
                if (result?.Data?.Items?.Any() == true)
                {
                    foreach (var bitlockerStatus in result.Data.Items)
                    {
                        var logicalDevice = logicalDisk.FirstOrDefault(x => x.VolumeName?.Trim().ToLower() == bitlockerStatus.DriveLetter?.Trim().ToLower());
                        if (logicalDevice != null)
                        {
                            logicalDevice.BitlockerStatus = bitlockerStatus.BitlockerStatus;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries the volume encryption namespace through the stored scope helper. Errors come
        /// back as a result rather than as exceptions, and the caller then falls back to the
        /// unjoined volumes.
        /// </summary>
        private async Task<Result<AssetManagementLogicalDeviceDTO[]>> GetEncryptedLogicalDevicesAsync(IBradefenLocalization bradefenLocalization, CancellationToken token)
        {
            // This needs its own scope because Win32_EncryptableVolume lives outside CIMV2.
            var loadingHardDriveEncryption = await _scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2SecurityMicrosoftVolumeEncryption).ConfigureAwait(false);
            if (loadingHardDriveEncryption.IsError)
            {
                return Result<AssetManagementLogicalDeviceDTO[]>.AsError(loadingHardDriveEncryption);
            }

            var helper = new ManagementObjectSearcherHelper<AssetManagementLogicalDeviceDTO>(loadingHardDriveEncryption.Data, $"SELECT * FROM Win32_EncryptableVolume", ConvertHardDriveEncryption);
            try
            {
                var encryptedHardDrives = helper.Get(token);

                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementLogicalDeviceDTO[]>.AsError(bradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }

                // The result is copied to an array so the join in InventoryData works on a fixed
                // set.
                return Result<AssetManagementLogicalDeviceDTO[]>.AsSuccess(encryptedHardDrives.ToArray());
            }
            catch (Exception ex)
            {
                InventoryLogger.Error("Unhandled exception while 'GetHardDriveEncryptionAsync'.", ex);

                return Result<AssetManagementLogicalDeviceDTO[]>.FromException(ex);
            }
        }

        /// <summary>
        /// Returns null once cancellation is requested, and InventoryData then rejects the whole
        /// run through its own token check.
        /// </summary>
        private AssetManagementLogicalDeviceDTO ConvertLogicalDevice(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            // VolumeName comes from the raw indexer, not TryGetValue. A null part interpolates as
            // empty, so drive letter "C:" with description "System" gives "C: System". DriveType
            // is read as uint and cast to the enum through int.
            var logicalDevice = new AssetManagementLogicalDeviceDTO
            {
                MaxCapacity = item.TryGetValue<string>("Capacity"),
                VolumeName = $"{item["DriveLetter"]} {item["Description"]}",
                FreeCapacity = item.TryGetValue<string>("FreeSpace"),
                Automount = item.TryGetValue<bool?>("Automount"),
                DeviceID = item.TryGetValue<string>("DeviceID"),
                FileSystem = item.TryGetValue<string>("FileSystem"),
                Name = item.TryGetValue<string>("Name"),
                SerialNumber = item.TryGetValue<int?>("SerialNumber"),
                Status = item.TryGetValue<string>("Status"),
                StatusInfo = item.TryGetValue<int?>("StatusInfo"),
                DriveType = (LogicalDeviceDriveType)Convert.ToInt32(item.TryGetValue<uint>("DriveType")),
            };

            return logicalDevice;
        }

        private AssetManagementLogicalDeviceDTO ConvertHardDriveEncryption(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            var logicalDevice = new AssetManagementLogicalDeviceDTO();
            // Any ProtectionStatus other than 0 counts as encrypted. Because a null int? also
            // compares unequal to 0, a missing value counts as encrypted too.
            logicalDevice.IsEncrypted = item.TryGetValue<int?>("ProtectionStatus") != 0;
            // The trailing space follows the "DriveLetter Description" layout of the volume name
            // built in ConvertLogicalDevice.
            logicalDevice.VolumeName = $"{item["DriveLetter"]} ";
            // InventoryData copies only DeviceID and IsEncrypted from these entries. The other
            // fields set here do not reach the joined DTOs.
            logicalDevice.PersistentVolumeID = item.TryGetValue<string>("PersistentVolumeID");
            logicalDevice.DeviceID = item.TryGetValue<string>("DeviceID");
            logicalDevice.FreeCapacity = "";

            return logicalDevice;
        }
        #endregion
    }
}
