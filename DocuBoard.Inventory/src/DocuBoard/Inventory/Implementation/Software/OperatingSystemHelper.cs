/*
 * Collects operating system details of the scanned machine over WMI and stores them on the
 * inventory record. InventoryData first saves the scope helper and a local-machine flag in fields.
 * It then queries Win32_OperatingSystem and maps each returned object through
 * ConvertOperatingSystem. The converter needs those fields to add registry values (DisplayVersion,
 * UBR) and license key data to each DTO. A WMI NotFound error produces an empty OS list instead of
 * a failed step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;
using Microsoft.Win32;

namespace DocuBoard.Inventory.Implementation.Software
{
    public class OperatingSystemHelper : InventoryHelperBase
    {
        /// <summary>
        /// Set by InventoryData before the query runs. ConvertOperatingSystem reads it to choose
        /// between the local registry and the remote registry.
        /// </summary>
        private bool _isLocalMachine;

        /// <summary>
        /// Holds the scope helper of the current run. ConvertOperatingSystem only receives the WMI
        /// object and the token, so it uses this field for the target IP and credentials.
        /// </summary>
        private ManagementScopeHelper _scopeHelper;
        /// <summary>
        /// Initializes the <see cref="OperatingSystemHelper"/> class.
        /// </summary>
        /// <param name="inventoryLogger">Implementation of <see cref="IInventoryLogger"/>.</param>
        /// <param name="bradefenLocalization">Wrapped bradefen function to localize texts.</param>
        /// <param name="imageService">Bradefen ImageService.</param>
        public OperatingSystemHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            try
            {
                TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16269", "Lade Betriebssystem..."));

                // Checked before any remote call, so a cancelled run does no network work at all.
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }

                _scopeHelper = scopeHelper;

                // Both fields must be set before the query, because the converter reads them for
                // every object the query returns.
                _isLocalMachine = await Utility.IsLocalMachineAsync(_scopeHelper.Ip);

                var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);

                if (scopeResult.IsError)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
                }

                var managementObjectHelper = new ManagementObjectSearcherHelper<AssetManagementOSDTO>(scopeResult.Data, "SELECT * FROM Win32_OperatingSystem",
                    ConvertOperatingSystem);

                IList<AssetManagementOSDTO> operatingSystem = managementObjectHelper.Get(token);

                if (token.IsCancellationRequested)
                {
                    // A cancellation after the query returns an error with an empty message,
                    // unlike the localized message returned by the earlier check.
                    return Result<AssetManagementWMIInformationDTO>.AsError("");
                }

                wmiInformation.AssetManagementOSDTO = operatingSystem.ToArray();

                return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
            }
            catch (ManagementException e)
            {
                InventoryLogger.Error("Unhandled Management Exception while 'GetOperatingSystemsAsync'.", e);
                // NotFound is logged, then treated as success with an empty array, so the record
                // still gets an OS list. Every other ManagementException becomes an error result.
                if (e.ErrorCode == ManagementStatus.NotFound)
                {
                    wmiInformation.AssetManagementOSDTO = Array.Empty<AssetManagementOSDTO>();
                    return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
                }

                return Result<AssetManagementWMIInformationDTO>.FromException(e);
            }
            catch (Exception e)
            {
                InventoryLogger.Error("Unhandled exception while 'GetOperatingSystemsAsync'.", e);
                return Result<AssetManagementWMIInformationDTO>.FromException(e);
            }
        }

        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16296", "Betriebssystem"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.Os, 4, false);
            return TaskResult;
        }

        /// <summary>
        /// Returns null when cancelled. Otherwise it maps the WMI properties by name, so Caption
        /// becomes ReportedOS and Manufacturer becomes Publisher.
        /// </summary>
        private AssetManagementOSDTO ConvertOperatingSystem(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            AssetManagementOSDTO operatingSystem = new AssetManagementOSDTO
            {
                CsdVersion = item.TryGetValue<string>("CSDVersion"),
                SerialNumber = item.TryGetValue<string>("SerialNumber"),
                OSArchitecture = item.TryGetValue<string>("OSArchitecture"),
                Publisher = item.TryGetValue<string>("Manufacturer"),
                Version = item.TryGetValue<string>("Version"),
                ReportedOS = item.TryGetValue<string>("Caption"),
                BootDevice = item.TryGetValue<string>("BootDevice"),
                CountryCode = item.TryGetValue<string>("CountryCode"),
                CurrentTimeZone = item.TryGetValue<string>("CurrentTimeZone"),
                Description = item.TryGetValue<string>("Description"),
                FreePhysicalMemory = item.TryGetValue<string>("FreePhysicalMemory"),
                LastBootupTime = item.TryGetValue<DateTime?>("LastBootUpTime"),
                OSLanguage = item.TryGetValue<int?>("OSLanguage"),
                OSProductSuite = item.TryGetValue<int?>("OSProductSuite"),
                OSType = item.TryGetValue<int?>("OSType"),
                ProductType = item.TryGetValue<int?>("ProductType"),
                RegisteredUser = item.TryGetValue<string>("RegisteredUser"),
                ServicePackMajorVersion = item.TryGetValue<int?>("ServicePackMajorVersion"),
                ServicePackMinorVersion = item.TryGetValue<int?>("ServicePackMinorVersion"),
                SystemDrive = item.TryGetValue<string>("SystemDrive")
            };

            // Registry failures are only logged. In that case the DTO keeps the WMI Version, and
            // DisplayVersion stays unset.
            try
            {
                RegistryKey key = null;
                if (_isLocalMachine)
                {
                    key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                }
                else
                {
                    var regView = RegistryView.Registry64;
                    // A remote machine's registry is opened in its 64-bit view, using the IP held
                    // by the stored scope helper.
                    var hklm = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, _scopeHelper.Ip, regView);

                    key = hklm?.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", false);
                }

                if (key != null)
                {
                    using (key)
                    {
                        var displayVersion = key.GetValue("DisplayVersion", null) as string;
                        operatingSystem.DisplayVersion = displayVersion;

                        // UBR is appended only when WMI supplied a version. For example, Version
                        // "10.0.19045" with UBR 3803 becomes "10.0.19045.3803".
                        if (!string.IsNullOrEmpty(operatingSystem.Version))
                        {
                            // UBR is UpdateBuildRevision, used for windows updates to track patches
                            var revision = key.GetValue("UBR", null);
                            if (revision != null)
                            {
                                operatingSystem.Version = string.Format("{0}.{1}", operatingSystem.Version, revision);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InventoryLogger.Error("Error in OperatingSystemHelper " + e.Message);
            }

            // Converts the WMI DMTF datetime string with ManagementDateTimeConverter. This line
            // sits outside the try above, so an exception here leaves the converter.
            operatingSystem.InstallDate = ManagementDateTimeConverter.ToDateTime(item.TryGetValue<string>("InstallDate"));

            // The progress message is changed during the conversion of each object, so it switches
            // from the OS message to the license message.
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("22382", "Lade Lizenzinformationen..."));

            var licenseKeyHelper = new LicenseKeyHelper(InventoryLogger);
            // Uses the credentials of the stored scope helper. A null result leaves LicenseKey and
            // LicenseType unset.
            var resultLicenseKey = licenseKeyHelper.GetOperatingSystemLicenseKey(_scopeHelper.Domain, _scopeHelper.Username, _scopeHelper.Password, _scopeHelper.Ip, _isLocalMachine);
            if (resultLicenseKey != null)
            {
                operatingSystem.LicenseKey = resultLicenseKey.LicenseKey;
                operatingSystem.LicenseType = resultLicenseKey.LicenseType;
            }

            return operatingSystem;
        }
    }
}
