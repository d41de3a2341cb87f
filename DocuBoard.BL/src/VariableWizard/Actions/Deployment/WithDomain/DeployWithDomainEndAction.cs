/*
 * Runs a wizard end action that deploys software package versions to domain devices through a
 * remote deployment agent, and builds the wizard summary and saved form of that job. Other wizard
 * pages push their data through OnOtherPagePushData, which fills the private fields that MainTask,
 * GetTaskSummary and ToSerializableEndAction later read. SetData restores the same fields from a
 * deserialized record. MainTask builds a result tree of devices and versions, installs the agent
 * on each device, runs one DeployVersionEndAction per version, and starts the agent. It can then
 * poll until each agent stops and validate the installations.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.Deployment;
using DocuBoard.BL.Localization;
using DocuBoard.BL.SNMP;
using DocuBoard.BL.VariableWizard.Actions.Deployment.ZenvirixAgent;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain.Version;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Dalrotia;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Eula;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.ZenvirixAgent;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;
using Newtonsoft.Json;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    public class DeployWithDomainEndAction : VariableWizardEndAction
    {
        #region private vars
        /// <summary>
        /// Loaded once in the constructor and passed to every DeployVersionEndAction. A null value
        /// makes MainTask cancel before any device is touched.
        /// </summary>
        private readonly PortalWebserviceAuthentification _portalWebserviceAuthentification;
        private AcceptEulaWizardData _acceptEulaWizardData;
        /// <summary>
        /// The next three flags come from DeploymentPerRemoteServiceWizardData and the local-files
        /// page, and default to false. _waitForInstallation is only ever set to true, never back to
        /// false.
        /// </summary>
        private bool _deploymentPerRemoteService;
        private bool _retryIfFailed;
        private bool _waitForInstallation;

        private InventoryWizardPageDomainLoginSelected _domainLoginData;
        private InventoryWizardPagePackageDeploymentInformationChanged _packageDeploymentInformation;
        /// <summary>
        /// Accumulates files from every DeploymentAdditionalFilesToCopyWizardData push,
        /// deduplicated after each push, and is handed unchanged to each DeployVersionEndAction.
        /// </summary>
        public List<DeploymentAdditionalFileToCopy> AdditionalFiles { get; private set; }
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// Every pushed page payload in arrival order, including types this class ignores. It is
        /// passed to DeployVersionEndAction and searched by ToSerializableEndAction.
        /// </summary>
        private List<Tuple<object, IHaveVariableWizardData>> PushedDataHistory { get; }
        #endregion

        public DeployWithDomainEndAction(ILocalInformationStorageService ravenDatabaseService) : base(
            new BitmapImage(IoC.Get<IImageService>().Deployment),
            BradefenLocalization.Instance.GetLocalizedString("43067787-48d1-4694-a915-fd3202e2c168", "Install/Update/Remove Deployable software"))
        {
            AdditionalFiles = new List<DeploymentAdditionalFileToCopy>();
            PushedDataHistory = new List<Tuple<object, IHaveVariableWizardData>>();
            // When nothing is stored, a fresh record is saved, but the field keeps the null it
            // loaded. MainTask on this instance therefore still stops at its null check.
            _portalWebserviceAuthentification = ravenDatabaseService.LoadLocalInformation<PortalWebserviceAuthentification>();

            if (_portalWebserviceAuthentification == null)
            {
                ravenDatabaseService.SaveLocalInformation(new PortalWebserviceAuthentification());
            }
        }

        #region abstract implementation
        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            if (token.IsCancellationRequested)
                return;

            // This check runs before any device work, so a missing portal authentication produces
            // a single error on the top-level result.
            if (_portalWebserviceAuthentification == null)
            {
                mainTaskResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("87044388-09fd-4d41-8ce6-a13847987f90", "Getting password for the source portal webservice"),
                    BradefenLocalization.Instance.GetLocalizedString("71567492-c2b9-47f1-a634-47d141abc94f", "The password for the source portal webservice could not be found. Connect yourself in the version settings to the portal webservice before starting this task."),
                    VariableWizardSuccessState.ErrorOccured);
                return;
            }

            //GetDeviceResults
            Dictionary<DeploymentDevice, Tuple<VariableWizardTaskResult, Dictionary<VersionViewModel, VariableWizardTaskResult>>> deviceResults = new Dictionary<DeploymentDevice, Tuple<VariableWizardTaskResult, Dictionary<VersionViewModel, VariableWizardTaskResult>>>();
            foreach (DeploymentDevice item in _packageDeploymentInformation.DeploymentDevices.Where(x => x.PackagesVersionsToInstall.Any()))
            {
                VariableWizardTaskResult deviceResult = (VariableWizardTaskResult)mainTaskResult.CreateSubResult(item.ShortName, BradefenLocalization.Instance.GetLocalizedString("6c248bb6-d553-4bc5-8535-522499558b18", "Process is running"), false);

                //GetVersionResults
                Dictionary<VersionViewModel, VariableWizardTaskResult> versionResults = new Dictionary<VersionViewModel, VariableWizardTaskResult>();
                foreach (VersionViewModel version in item.PackagesVersionsToInstall)
                {
                    VariableWizardTaskResult versionResult = (VariableWizardTaskResult)deviceResult.CreateSubResult($"{version.Architecture.ToReadableString()} - {version.PackageID} - {version.Version}", BradefenLocalization.Instance.GetLocalizedString("6c248bb6-d553-4bc5-8535-522499558b18", "Process is running"), false);
                    versionResults.Add(version, versionResult);
                }

                deviceResults.Add(item, new Tuple<VariableWizardTaskResult, Dictionary<VersionViewModel, VariableWizardTaskResult>>(deviceResult, versionResults));
            }
            //GetDeviceResults

            // devicesAndPackageToValidate
            List<DeviceToValidate> devicesToValidate = new List<DeviceToValidate>();

            // devicesToIgnore
            List<IgnoreDevice> ignoreDevices = new List<IgnoreDevice>();

            // Each entry holds the helper, the agent location GUID, the device result and the
            // version actions for a device whose agent must be polled. It is filled only when
            // _waitForInstallation is set.
            List<Tuple<DeploymentHelper, Guid, VariableWizardTaskResult, List<DeployVersionEndAction>>> deploymentHelpers = new List<Tuple<DeploymentHelper, Guid, VariableWizardTaskResult, List<DeployVersionEndAction>>>();

            foreach (DeploymentDevice deploymentDevice in _packageDeploymentInformation.DeploymentDevices.Where(x => x.PackagesVersionsToInstall.Any()))
            {
                Tuple<VariableWizardTaskResult, Dictionary<VersionViewModel, VariableWizardTaskResult>> deploymentDeviceResult = deviceResults[deploymentDevice];

                DeploymentHelper deploymentHelper = new DeploymentHelper(
                    new DeploymentVersionDevice(deploymentDevice.I3D, deploymentDevice.ShortName, deploymentDevice.IsSystemCrawlerInstalled),
                    _domainLoginData.Domain,
                    _domainLoginData.Username,
                    _domainLoginData.Password);

                // Each device gets its own GUID-named temp folder. The same GUID is later used to
                // start the agent and to ask whether it is still running.
                Guid locationGuid = System.Guid.NewGuid();
                string tempPath = string.Format(@"C:\Windows\Temp\{0}", locationGuid);
                string tempFilePath = Path.Combine(tempPath, "Files");

                try
                {
                    // If the agent cannot be installed, the device result is cancelled and the
                    // device is skipped entirely. None of its versions are sent and the agent is
                    // not started.
                    await deploymentHelper.InstallDeploymentAgentOnTargetDevice(locationGuid, tempPath);
                }
                catch (Exception e)
                {
                    deploymentDeviceResult.Item1.CancelTask("Failed to install Zenvirix Deployment Agent on target device. It is possible that you have to restart the target device.", e.Message, VariableWizardSuccessState.ErrorOccured);
                    continue;
                }

                int counter = 0;
                List<DeployVersionEndAction> deployVersionEndActions = new List<DeployVersionEndAction>();
                foreach (VersionViewModel version in deploymentDevice.PackagesVersionsToInstall)
                {
                    // Progress is computed before the counter is incremented. With 4 versions, the
                    // messages show 0, 25, 50 and 75 percent.
                    deploymentDeviceResult.Item1.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("50845275-5d30-4cfa-8ecb-260e5fc65f93", "Sending files to destination device"), counter * 100 / deploymentDevice.PackagesVersionsToInstall.Count);

                    counter++;

                    if (token.IsCancellationRequested)
                        break;

                    VariableWizardTaskResult versionResult = deploymentDeviceResult.Item2[version];
                    versionResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("09360721-50be-4c95-9dae-6f5d9ae53bc4", "Sending files to destination device"));

                    DeploymentVersionDevice device = new DeploymentVersionDevice(deploymentDevice.I3D, deploymentDevice.ShortName, deploymentDevice.IsSystemCrawlerInstalled);
                    // ignoreDevices starts empty and is handed to every DeployVersionEndAction.
                    // This check reads whatever the list holds when each version is reached, and a
                    // matching device gets a cancelled sub-result carrying the stored ignore
                    // reason instead of a deployment.
                    if (ignoreDevices.Any(f => f.DeviceI3D == device.I3D))
                    {
                        foreach (DeploymentVersionDevice ignoredDevice in ListExtensions.ObjectToList(device).Where(x => ignoreDevices.Any(f => f.DeviceI3D == x.I3D)).ToList())
                        {
                            VariableWizardTaskResult ignoreVersionResult = (VariableWizardTaskResult)versionResult.CreateSubResult(ignoredDevice.ShortName, "");
                            ignoreVersionResult.CancelTask(ignoreDevices.First(x => x.DeviceI3D == ignoredDevice.I3D).IgnoreReason, null, VariableWizardSuccessState.ErrorOccured);
                        }

                        continue;
                    }

                    DeployVersionEndAction deployVersionAction = new DeployVersionEndAction(version, device, ignoreDevices, _packageDeploymentInformation, PushedDataHistory, _userSelectedCustomer?.Customer?.I3D ?? 0, _domainLoginData, _portalWebserviceAuthentification, AdditionalFiles, _packageDeploymentInformation.InstallationMode, _deploymentPerRemoteService, _retryIfFailed);
                    devicesToValidate.AddRange(await deployVersionAction.Run(versionResult, token, tempFilePath, _waitForInstallation));

                    if (_waitForInstallation)
                    {
                        versionResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("7f8896ee-f2e9-4d1b-b88f-43dd8a96edd6", "Validating installation"), 90);
                        // Kept so that AfterVersionInstallOnDevice can be awaited once this
                        // device's agent has stopped.
                        deployVersionEndActions.Add(deployVersionAction);
                    }

                    deployVersionAction.Dispose();
                    try
                    {
                        IPackageManagerService packageManagerService = IoC.Get<IPackageManagerService>();
                        await packageManagerService.CreateDeploymentInstallationHistory(new DeploymentInstallationHistoryDTO
                        {
                            CustomerI3D = _userSelectedCustomer.Customer.I3D,
                            DeviceHostnameOrIp = deploymentDevice.ShortName,
                            DeviceI3D = deploymentDevice.I3D,
                            InstallDate = DateTime.Now,
                            InstallationKind = DeploymentInstallationHistoryKind.Install,
                            VersionPortalI3D = version.VersionPortalI3D.GetValueOrDefault()

                        });
                    }
                    catch
                    {
                    }
                }

                // The agent is started only after all version files for this device have been
                // sent.
                await deploymentHelper.StartDeploymentAgentOnTargetDevice(locationGuid);

                if (_waitForInstallation)
                {
                    deploymentHelpers.Add(new Tuple<DeploymentHelper, Guid, VariableWizardTaskResult, List<DeployVersionEndAction>>(deploymentHelper, locationGuid, deploymentDeviceResult.Item1, deployVersionEndActions));
                }
                else
                {
                    // Without waiting, the device is marked finished as soon as its agent has
                    // started. The actual installation outcome is not tracked here.
                    deploymentDeviceResult.Item1.FinishTask(BradefenLocalization.Instance.GetLocalizedString("dedf8bd2-a7b3-4ad8-bde8-11fb8435170b", "Installtion started"));
                }
            }

            if (_waitForInstallation)
            {
                // Devices are handled one after another. Each one is polled every 2 seconds until
                // its agent reports it is no longer running, and this loop does not read the
                // cancellation token.
                foreach (Tuple<DeploymentHelper, Guid, VariableWizardTaskResult, List<DeployVersionEndAction>> deploymentHelper in deploymentHelpers.ToList())
                {
                    bool isServiceRunning = true;
                    while (isServiceRunning)
                    {
                        isServiceRunning = await deploymentHelper.Item1.GetDeploymentAgentOnTargetDeviceRunning(deploymentHelper.Item2);
                        if (isServiceRunning)
                            await Task.Delay(2000);
                        else
                            break;
                    }
                
                    deploymentHelper.Item3.FinishTask(BradefenLocalization.Instance.GetLocalizedString("28dd1b0c-d085-455f-8d21-393d55c369cd", "Done"));
                    // Once the agent stops, the device result and all its version sub-results are
                    // marked done. No per-version outcome is checked at this point.
                    deploymentHelper.Item3.Parts.ForEach(x => x.FinishTask(BradefenLocalization.Instance.GetLocalizedString("28dd1b0c-d085-455f-8d21-393d55c369cd", "Done")));
                
                    // This blocks until every follow-up task for the device completes, before the
                    // next device is polled.
                    Task.WaitAll(deploymentHelper.Item4.Select(x => x.AfterVersionInstallOnDevice()).ToArray());
                }
            }

            // Validation and inventory run only when deployment does not go through the remote
            // service. They cover the validation entries gathered from every device.
            if (!_deploymentPerRemoteService)
            {
                DeploymentSoftwareValidator validator = new DeploymentSoftwareValidator(_packageDeploymentInformation.InstallationMode);
                await validator.ValidateAndInventoryAllInstallations(devicesToValidate, _userSelectedCustomer?.Customer?.I3D ?? 0, token);
            }

            if (token.IsCancellationRequested)
            {
                // On cancellation, any device result without a finished message is marked
                // cancelled, and then the overall task is marked as not completed.
                foreach (VariableWizardTaskResult item in mainTaskResult.Parts.Where(x => string.IsNullOrWhiteSpace(x.FinishedMessage)))
                    item.CancelTask(BradefenLocalization.Instance.GetLocalizedString("750bfc53-a selbtr so-ed58-465e-b162-31e60b2610be", "Operation canceled by the user."), null, VariableWizardSuccessState.ErrorOccured);

                mainTaskResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("8646d54d-e717-4f3d-9678-27f465f90314", "Task could not be completed"), null, VariableWizardSuccessState.ErrorOccured);
            }
        }

        /// <summary>
        /// Deletes each additional file, logging and skipping any file that fails, so one failure
        /// does not stop the rest.
        /// </summary>
        private void ClearFilesToCopy()
        {
            foreach (DeploymentAdditionalFileToCopy additionalFileToCopy in AdditionalFiles)
            {
                try
                {
                    additionalFileToCopy.DeleteThisFile();
                }
                catch (Exception ex)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Warn(BradefenLocalization.Instance.GetLocalizedString("3b967712-33f6-4edf-8a52-5ed952ceede0", "Can not remove file: ") + additionalFileToCopy.LocalFilePath, ex);
                }
            }
        }

        /// <summary>
        /// Only the one known translation ID is mapped to a mode-specific text. Any other ID
        /// returns defaultText unchanged. When no deployment information has been pushed, the
        /// Install mode is assumed.
        /// </summary>
        private string InstallationModeToString(string translationId, string defaultText)
        {
            if (translationId == "489406a7-db4b-4daf-a75f-786e77ad133a")
            {
                switch (_packageDeploymentInformation?.InstallationMode ?? DeploymentInstallationMode.Install)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString("489406a7-db4b-4daf-a75f-786e77ad133a", "Install");
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString("489406a7-db4b-4daf-a75f-786e77ad133a", "Install");
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString("856254c5-387a-4e97-8ec1-38e1b23309d8", "Remove");
                }
            }

            return defaultText;
        }

        /// <summary>
        /// Compares the DNS host name that WMI reports for the device with the name resolved
        /// locally for targetDevice. For example, "PC01.corp.local" and "pc01.corp.local " match,
        /// because both sides are lowercased and trimmed.
        /// </summary>
        private async Task<Result> ValidateDnsEntry(CancellationToken token, string targetDevice)
        {
            AsyncWmiConnection _connection = new AsyncWmiConnection(_domainLoginData.Domain, _domainLoginData.Username, _domainLoginData.Password, targetDevice);

            Result<string> result = await _connection.GetDeviceDnsHostnameAsync(token);
            // A WMI failure returns an error before any DNS lookup is attempted.
            if(result.IsError)
                return Result.AsError("Active Directory entry can not be checked.");

            try
            {
                // Any exception from the lookup is turned into the invalid IP error below.
                string nameOfDevice = Dns.GetHostEntry(targetDevice).HostName;
                return nameOfDevice?.ToLower().Trim() == result.Data?.ToLower().Trim()
                    ? Result.AsSuccess()
                    : Result.AsError("IP and Active Directory entry differ.");
            }
            catch
            {
                return Result.AsError("The IP is not valid. Review your customer's DNS entries and or your configured IP range.");
            }
        }
        #endregion

        #region overriden base functions
        public override InventorySummary GetTaskSummary()
        {
            // No summary is produced until the package, EULA and domain login pages have all
            // pushed their data.
            if (_packageDeploymentInformation == null || _acceptEulaWizardData == null || _domainLoginData == null)
                return null;

            List<int> acceptedEulaVersionI3Ds = _acceptEulaWizardData.EulaVersions.Where(x => x.Accepted).Select(x => x.VersionI3D).ToList();
            // Keeps only devices with at least one version whose EULA was accepted. A device with
            // a null version list compares as null > 0, which is false, so it is dropped. Example:
            // device A has v1 and v2, device B has v2, and only v2 is accepted; both devices are
            // kept.
            List<DeploymentDevice> devices = _packageDeploymentInformation.DeploymentDevices.Where(f => f.PackagesVersionsToInstall?.Count(x => acceptedEulaVersionI3Ds.Contains(x.I3D)) > 0).ToList();
            // Distinct runs before the EULA filter, so a version shared by several devices appears
            // once. In the example above, packages holds only v2, giving "1 packages … on 2".
            List<VersionViewModel> packages = devices.SelectMany(x => x.PackagesVersionsToInstall).Distinct().Where(x => acceptedEulaVersionI3Ds.Contains(x.I3D)).OrderBy(x => x.PackageID).ThenBy(x => x.Version).ToList();

            if (devices.Count == 0)
                return null;

            InventorySummary summary = new InventorySummary
            {
                Image = new BitmapImage(IoC.Get<IImageService>().Deployment),
                Name = BradefenLocalization.Instance.GetLocalizedString("e92dedb5-5b66-4cdd-afff-7eb51da043ef", "Installation of Deployable software"),
                Description = $"{packages.Count}" + BradefenLocalization.Instance.GetLocalizedString("d8757427-ecad-4c8d-9b10-b0c5e0e262ce", " packages will be installed on ") + $"{devices.Count}" + InstallationModeToString("489406a7-db4b-4daf-a75f-786e77ad133a", "Install")
            };

            foreach (var package in packages)
            {
                // The device list is recomputed for each package, so a device appears under every
                // accepted package it will receive.
                List<DeploymentDevice> _devices = devices.Where(x => x.PackagesVersionsToInstall.Contains(package)).ToList();

                InventorySummary _packageSummary = new InventorySummary
                {
                    Image = new BitmapImage(IoC.Get<IImageService>().Deployment),
                    Name = $"{package.Architecture.GetEnumDescription()} - {package.PackageID} - {package.Version}",
                    Description = $"{_devices.Count}" + InstallationModeToString("489406a7-db4b-4daf-a75f-786e77ad133a", "Install"),
                };

                summary.ChildSummaries.Add(_packageSummary);

                foreach (DeploymentDevice deploymentDevice in _devices)
                {
                    InventorySummary deviceSummary = new InventorySummary()
                    {
                        Image = new BitmapImage(IoC.Get<IImageService>().Windows),
                        Name = deploymentDevice.ShortName,
                    };

                    // Device entries are inserted in sorted position by Description, which is
                    // never set on these entries.
                    _packageSummary.ChildSummaries.AddSorted(deviceSummary, x => x.Description, false);
                }
            }

            return summary;
        }

        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Every payload is recorded before type dispatch, so unknown types and null file lists
            // are still kept in the history.
            PushedDataHistory.Add(new Tuple<object, IHaveVariableWizardData>(sender, wizardData));

            // For each recognised type, a later push replaces the earlier value. Additional files
            // are the exception and accumulate instead.
            if (wizardData is InventoryWizardPageCustomerSelected CustomerSelectedChanged)
            {
                _userSelectedCustomer = CustomerSelectedChanged.Customer;
            }
            else if (wizardData is InventoryWizardPagePackageDeploymentInformationChanged deploymentSoftware)
            {
                _packageDeploymentInformation = deploymentSoftware;
            }
            else if (wizardData is InventoryWizardPageDomainLoginSelected adLoginInformationChanged)
            {
                _domainLoginData = adLoginInformationChanged;
            }
            else if (wizardData is AcceptEulaWizardData eula)
            {
                _acceptEulaWizardData = eula;
            }
            else if (wizardData is DeploymentPerRemoteServiceWizardData deploymentPerRemoteService)
            {
                _deploymentPerRemoteService = deploymentPerRemoteService.InstallWithRemoteService;
                _retryIfFailed = deploymentPerRemoteService.TryMultipleTimes;
            }
            else if (wizardData is DeploymentAdditionalFilesToCopyWizardData deploymentAdditionalFilesToCopy)
            {
                if (deploymentAdditionalFilesToCopy.AdditionalFiles == null) return;
                AdditionalFiles.AddRange(deploymentAdditionalFilesToCopy.AdditionalFiles);
                // Distinct relies on the equality of DeploymentAdditionalFileToCopy to drop the
                // same file pushed twice.
                AdditionalFiles = AdditionalFiles.Distinct().ToList();
            }
            else if (wizardData is InventoryWizardPageDalrotiaLocalFilesPathInformation)
            {
                // The mere arrival of this page type turns on waiting for installation. Its
                // content is not read.
                _waitForInstallation = true;
            }
        }
        #endregion

        /// <summary>
        /// Saves customer, credentials, devices, EULA data and the first agent configuration found
        /// in the history, which is null when none was pushed. It reads
        /// _packageDeploymentInformation.DeploymentDevices directly, so package data must have been
        /// pushed first. The remote-service, retry, wait flags and additional files are not part of
        /// the saved record.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            SerializableEndActionDeployAgent action = new SerializableEndActionDeployAgent
            {
                Customer = _userSelectedCustomer,
                AdCredentials = _domainLoginData,
                InstallationConfigurationWizardData = PushedDataHistory.FirstOrDefault(x => x.Item2 is ZenvirixAgentInstallationConfigurationWizardData)?.Item2 as ZenvirixAgentInstallationConfigurationWizardData,
                DeploymentDevices = _packageDeploymentInformation.DeploymentDevices,
                EulaInfo = _acceptEulaWizardData
            };
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.DeployAgent, JsonConvert.SerializeObject(action));
        }

        /// <summary>
        /// Restores the fields and appends matching history entries with a null sender, so
        /// DeployVersionEndAction sees the same history shape as in a live wizard. Fields not in
        /// the record stay at their defaults.
        /// </summary>
        public ZenvirixAgentConfigurationGenerationEndAction SetData(SerializableEndActionDeployAgent data)
        {
            _userSelectedCustomer = data.Customer;
            PushedDataHistory.Add(new Tuple<object, IHaveVariableWizardData>((object)null, new InventoryWizardPageCustomerSelected(data.Customer)));

            _domainLoginData = data.AdCredentials;
            PushedDataHistory.Add(new Tuple<object, IHaveVariableWizardData>((object)null, data.AdCredentials));

            // The configuration end action comes from IoC and is filled from the saved
            // configuration data. It is then registered as the single follow-up end action in the
            // rebuilt deployment information.
            var configEndAction = IoC.Get<ZenvirixAgentConfigurationGenerationEndAction>();
            configEndAction.SetDataAfterDeserialisation(data.InstallationConfigurationWizardData, new InventoryWizardPageCustomerSelected(data.Customer));

            // The restored deployment always uses Install mode, whatever mode was used when the
            // record was saved.
            var setupInfo = new InventoryWizardPagePackageDeploymentInformationChanged(data.DeploymentDevices, new List<Func<VariableWizardEndAction>> { () => configEndAction }, null, DeploymentInstallationMode.Install, null);
            _packageDeploymentInformation = setupInfo;
            PushedDataHistory.Add(new Tuple<object, IHaveVariableWizardData>((object)null, setupInfo));

            _acceptEulaWizardData = data.EulaInfo;
            PushedDataHistory.Add(new Tuple<object, IHaveVariableWizardData>((object)null, data.EulaInfo));
            // The configuration end action is returned so the caller gets the same instance that
            // the deployment information refers to.
            return configEndAction;
        }
    }
}
