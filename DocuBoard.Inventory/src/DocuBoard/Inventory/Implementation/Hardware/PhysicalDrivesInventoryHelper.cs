/*
 * Inventories the physical disk drives through WMI and marks the one that holds the boot volume.
 * InventoryData gets the CIMV2 scope, converts every Win32_DiskDrive object with
 * ConvertPhysicalDrive, then calls IsPrimaryDrive for each drive. IsPrimaryDrive in turn calls
 * GetBootDrive and follows the boot volume's logical disk to its partitions and disk drive. The
 * results are stored on the shared WMI information object, and progress goes to the sub-result
 * made by CreateTaskResult. A NotFound management error counts as having no drives rather than as
 * a failure.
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
    /// Inventory for GetPhysicalDrivesAsync
    /// </summary>
    public class PhysicalDrivesInventoryHelper : InventoryHelperBase
    {
        public PhysicalDrivesInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        public async override Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16288", "Lade Physische Laufwerke..."));

            var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);
            if (scopeResult.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
            }

            var inventoryHelper = new ManagementObjectSearcherHelper<AssetManagementPhysicalDriveDTO>(scopeResult.Data, "SELECT * FROM Win32_DiskDrive", ConvertPhysicalDrive);

            try
            {
                var queryInformation = inventoryHelper.Get(token);

                // Checked after the query and before the boot-drive lookups, which run further WMI
                // queries for every drive and are skipped once the user cancels.
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }

                // IsPrimaryDrive repeats the boot lookup for each drive, so with N drives the boot
                // configuration is queried N times. Any error in a lookup only leaves that drive's
                // flag false and does not fail the inventory.
                foreach (var physicalDrive in queryInformation)
                {
                    physicalDrive.IsPrimaryDrive = this.IsPrimaryDrive(scopeResult.Data, physicalDrive.DeviceID);
                }

                wmiInformation.AssetManagementPhysicalDriveDTO = queryInformation.ToArray();

                return wmiInformation;
            }
            catch (ManagementException exception)
            {
                InventoryLogger.Error("Unhandled Management Exception while 'GetPhysicalDrivesAsync'.", exception);
                // With NotFound the inventory succeeds with an empty drive array; every other
                // management error is returned as an error result. The error is logged in both
                // cases.
                if (exception.ErrorCode == ManagementStatus.NotFound)
                {
                    wmiInformation.AssetManagementPhysicalDriveDTO = new AssetManagementPhysicalDriveDTO[0];
                    return wmiInformation;
                }

                return Result<AssetManagementWMIInformationDTO>.FromException(exception);
            }
            catch (Exception exception)
            {
                InventoryLogger.Error("Unhandled exception while 'GetPhysicalDrivesAsync'.", exception);
                return Result<AssetManagementWMIInformationDTO>.FromException(exception);
            }
        }

        /// <summary>
        /// Maps one Win32_DiskDrive object. Size becomes the string Capacity, and Model and
        /// SerialNumber are trimmed of surrounding whitespace, with a missing value staying null
        /// through the null-conditional call. IsPrimaryDrive is not set here; InventoryData fills
        /// it in afterwards. Returns null once cancellation is requested.
        /// </summary>
        private AssetManagementPhysicalDriveDTO ConvertPhysicalDrive(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            var physical = new AssetManagementPhysicalDriveDTO
            {
                Capacity = item.TryGetValue<string>("Size"),
                ModelNumber = item.TryGetValue<string>("Model")?.Trim(),
                SerialNumber = item.TryGetValue<string>("SerialNumber")?.Trim(),
                Description = item.TryGetValue<string>("Description"),
                DeviceID = item.TryGetValue<string>("DeviceID"),
                Name = item.TryGetValue<string>("Name"),
                Status = item.TryGetValue<string>("Status"),
                StatusInfo = item.TryGetValue<int?>("StatusInfo"),
                SystemName = item.TryGetValue<string>("SystemName")
            };

            return physical;
        }

        /// <summary>
        /// Takes the first two characters of BootDirectory from the first boot configuration that
        /// has that property. For example, "C:\Windows" gives "C:", the same form as
        /// Win32_LogicalDisk.DeviceID. Returns an empty string when no configuration has the
        /// property. A value shorter than two characters makes Substring throw, and IsPrimaryDrive
        /// catches that.
        /// </summary>
        private string GetBootDrive(ManagementScope scope)
        {
            using (var searcher = new ManagementObjectSearcher(scope, new ObjectQuery("SELECT * FROM Win32_BootConfiguration")))
            {
                foreach (ManagementObject bootConfig in searcher.Get())
                {
                    var property = bootConfig?.Properties["BootDirectory"];
                    if (property != null)
                    {
                        return Convert.ToString(property.Value).Substring(0, 2);
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Tells whether deviceId names the disk drive that holds the boot volume. An empty boot
        /// drive, a logical disk with no related partition or drive, or any failed query all give
        /// false.
        /// </summary>
        private bool IsPrimaryDrive(ManagementScope scope, string deviceId)
        {
            try
            {
                var boot = this.GetBootDrive(scope);
                if (!string.IsNullOrWhiteSpace(boot))
                {
                    // Backslashes and single quotes are escaped so the drive letter can sit inside
                    // the quoted WQL literal; "C:" passes through unchanged.
                    var escapedBoot = boot.Replace("\\", "\\\\").Replace("'", "\\'");
                    using (var searcher = new ManagementObjectSearcher(scope, new ObjectQuery($"SELECT * FROM Win32_LogicalDisk WHERE DeviceID='{escapedBoot}'")))
                    {
                        // Walks from the logical disk to its partition and then to the disk drive.
                        // It answers from the first disk drive reached, and drives are matched
                        // by their DeviceID string.
                        foreach (ManagementObject disk in searcher.Get())
                        {
                            foreach (ManagementObject partition in disk.GetRelated("Win32_DiskPartition"))
                            {
                                foreach (ManagementObject physical in partition.GetRelated("Win32_DiskDrive"))
                                {
                                    // The string == compare is ordinal and case-sensitive, so the
                                    // DeviceID stored by ConvertPhysicalDrive must match WMI's
                                    // spelling here exactly.
                                    return deviceId == Convert.ToString(physical["DeviceID"]);
                                }
                            }
                        }
                    }
                }

                return false;
            }
            catch
            {
                // Every exception is swallowed, including one from GetBootDrive, so a lookup
                // failure only affects this drive's flag.
                return false;
            }
        }

        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            // The created sub-result is kept in TaskResult for InventoryData's progress message.
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16309", "Physische Laufwerke"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.PhysicalDrive, 1);

            return TaskResult;
        }
    }
}
