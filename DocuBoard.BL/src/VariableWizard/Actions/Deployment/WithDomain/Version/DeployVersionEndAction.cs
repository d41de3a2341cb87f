/*
 * Runs one version deployment to a device: it downloads and extracts the package, then installs it
 * through a deployment logic object created on each Run call, and finally deletes any extra files
 * that were gathered along the way. When the package information holds global per-device end
 * actions, Run hooks callbacks into that logic. The callbacks create fresh action instances per
 * device, run them before and after installation, and feed them shared wizard data. Actions
 * exchange data through one share handler, which also collects extra files to copy. Dispose
 * detaches that handler from every action created.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Deployment;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain.Version

{

    public class DeployVersionEndAction : IDisposable
    {

        /// <summary>
        /// Data pushed earlier in the wizard, replayed into each per-device end action before it
        /// runs.
        /// </summary>
        public List<Tuple<object, IHaveVariableWizardData>> PushedDataHistory { get; }

        /// <summary>
        /// Every file received through the share handler, deleted again by ClearFilesToCopy after
        /// installation.
        /// </summary>
        public List<DeploymentAdditionalFileToCopy> AllCreatedAdditionFilesToCopy { get; }
        public List<DeploymentAdditionalFileToCopy> BaseAdditionalFiles { get; }
        private readonly int _customerI3D;
        private readonly DeploymentVersionDevice _device;
        private readonly List<IgnoreDevice> _ignoreDevices;
        private readonly InventoryWizardPagePackageDeploymentInformationChanged _packageDeploymentInformation;
        private readonly VersionViewModel _version;
        private readonly int _installationTimeout;
        private readonly PortalWebserviceAuthentification _portalWebserviceAuthentification;

        private VersionDeploymentLogic _versionDeployLogic;
        private VariableWizardTaskResult _versionTaskResult;
        /// <summary>
        /// Per device, Item1 holds the actions to run before installation and Item2 those to run
        /// after it; entries are created by the Create...TasksPerDevice callbacks.
        /// </summary>
        private readonly Dictionary<DeploymentVersionDevice, Tuple<List<VariableWizardEndAction>, List<VariableWizardEndAction>>> _globalEndActionsPerDeviceDictionary;

        private readonly InventoryWizardPageDomainLoginSelected _domainLoginData;
        private readonly DeploymentInstallationMode _installationMode;
        private readonly bool _deploymentPerRemoteService;
        private readonly bool _retryIfFailed;

        public DeployVersionEndAction(VersionViewModel version, DeploymentVersionDevice device, List<IgnoreDevice> ignoreDevices, InventoryWizardPagePackageDeploymentInformationChanged packageDeploymentInformation, List<Tuple<object, IHaveVariableWizardData>> pushedDataHistory, int customerI3D, InventoryWizardPageDomainLoginSelected domainLoginData, PortalWebserviceAuthentification portalWebserviceAuthentification, List<DeploymentAdditionalFileToCopy> baseAdditionalFiles = null, DeploymentInstallationMode installationMode = DeploymentInstallationMode.Install, bool deploymentPerRemoteService = false, bool retryIfFailed=false)
        {
            AllCreatedAdditionFilesToCopy = new List<DeploymentAdditionalFileToCopy>();

            PushedDataHistory = pushedDataHistory;
            _version = version;
            _device = device;
            _ignoreDevices = ignoreDevices;
            _packageDeploymentInformation = packageDeploymentInformation;
            _globalEndActionsPerDeviceDictionary = new Dictionary<DeploymentVersionDevice, Tuple<List<VariableWizardEndAction>, List<VariableWizardEndAction>>>();
            _customerI3D = customerI3D;
            _domainLoginData = domainLoginData;
            _portalWebserviceAuthentification = portalWebserviceAuthentification;
            _installationMode = installationMode;
            _deploymentPerRemoteService = deploymentPerRemoteService;
            _retryIfFailed = retryIfFailed;

            // A configured timeout of zero or less falls back to 60, so a stored 0 becomes 60
            // while 15 stays 15.
            _installationTimeout = _portalWebserviceAuthentification.DeploymentInstallationTimeoutInMinutes <= 0 ? 60 : _portalWebserviceAuthentification.DeploymentInstallationTimeoutInMinutes;
            BaseAdditionalFiles = baseAdditionalFiles ?? new List<DeploymentAdditionalFileToCopy>();
        }

        /// <summary>
        /// Picks the status text for the mode; any value other than Update or Remove shows the
        /// install text.
        /// </summary>
        private string InstallationPrepared(DeploymentInstallationMode installationMode)
        {
            switch (installationMode)
            {
                case DeploymentInstallationMode.Install:
                    return BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_WithDomain_Version_DeployVersionEndAction_InstallationPreparedInstall, StringIds.FallbackEmpty);
                case DeploymentInstallationMode.Update:
                    return BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_WithDomain_Version_DeployVersionEndAction_InstallationPreparedUpdate, StringIds.FallbackEmpty);
                case DeploymentInstallationMode.Remove:
                    return BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_WithDomain_Version_DeployVersionEndAction_InstallationPreparedRemove, StringIds.FallbackEmpty);
                default:
                    return BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_WithDomain_Version_DeployVersionEndAction_InstallationPreparedInstall, StringIds.FallbackEmpty);
            }



        }
        /// <summary>
        /// Steps run in order: prepare, download, extract, install, delete created files. A
        /// download or extract error ends early with an empty list. With waitForInstallation set,
        /// the logic stays undisposed so later callbacks can still use it.
        /// </summary>
        public async Task< List<DeviceToValidate>> Run(VariableWizardTaskResult versionTaskResult, CancellationToken token, string tempPath, bool waitForInstallation =false)
        {
            _versionTaskResult = versionTaskResult;




            // A new logic object is built on each call and replaces any earlier one, so callbacks
            // and the share handler always act on the latest one.
            _versionDeployLogic = new VersionDeploymentLogic(_customerI3D,
                _domainLoginData.Domain, _domainLoginData.Username, _domainLoginData.Password,
                versionTaskResult, _version, _device, _installationMode,
                  _ignoreDevices, _installationTimeout, _portalWebserviceAuthentification.GetLocalPaketCachePath(), _deploymentPerRemoteService);

            versionTaskResult?.UpdateWorkingMessage(InstallationPrepared(_installationMode));
            // The hooks are wired only when the matching global list is non-empty; a null package
            // information makes the lifted comparison false, so nothing is wired.
            if (_packageDeploymentInformation?.GlobalBeforeDeviceWizardEndActions.Count > 0)
            {
                _versionDeployLogic.CreateBeforeInstallOnDeviceActions = CreateBeforeTasksPerDevice;
                _versionDeployLogic.BeforeVersionInstallOnDevice = BeforeVersionInstallOnDevice;
            }
            if (_packageDeploymentInformation?.GlobalAfterDeviceWizardEndActions.Count > 0)
            {
                _versionDeployLogic.CreateAfterInstallOnDeviceActions = CreateAfterTasksPerDevice;
                _versionDeployLogic.AfterVersionInstallOnDevice = AfterVersionInstallOnDevice;

            }

            // Keeps base files that match this version by local id or portal id, plus files bound
            // to no version (both ids 0). With version ids 5 and 12, files tagged (5, x), (x, 12)
            // or (0, 0) are kept.
            var filesToCopy = BaseAdditionalFiles.Where(x =>
                (x.VersionI3D == _version.I3D) || (x.VersionPortalI3D == _version.VersionPortalI3D) ||
                (x.VersionI3D == 0 && x.VersionPortalI3D == 0)).ToList();

            var task = await _versionDeployLogic.DownloadVersion(token);
            if (task.IsError)
            {
                return new List<DeviceToValidate>();
            }

            var extractPackageVersion = _versionDeployLogic.ExtractPackage(token);

            if (extractPackageVersion.IsError)
            {
                _versionDeployLogic.Dispose();
                return new List<DeviceToValidate>();
            }
            var installVersion = await _versionDeployLogic.InstallVersion(token, filesToCopy, extractPackageVersion.Data, tempPath, versionTaskResult, _retryIfFailed);
            // Runs right after installation, so files handed over by end actions are removed
            // whether or not the install succeeded.
            ClearFilesToCopy();

            if (!waitForInstallation)
            {
                _versionDeployLogic.Dispose();
            }
            return installVersion;
        }

        /// <summary>
        /// Needs Run to have been called first, since the logic object is created there; it does
        /// nothing if no after-install hook was wired.
        /// </summary>
        public async Task AfterVersionInstallOnDevice()
        {
            if (_versionDeployLogic.AfterVersionInstallOnDevice != null)
            {
                await _versionDeployLogic.AfterVersionInstallOnDevice(_versionTaskResult, _device);
            }

        }



        /// <summary>
        /// A failed delete is logged as a warning with the file path, and the loop goes on with the
        /// remaining files.
        /// </summary>
        private void ClearFilesToCopy()
        {
            foreach (var file in AllCreatedAdditionFilesToCopy)
            {
                try
                {
                    file.DeleteThisFile();
                }
                catch (Exception e)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Warn(BradefenLocalization.Instance.GetLocalizedString(StringIds.Resources_DocuBoard_BL_VariableWizard_Actions_Deployment_WithDomain_Version_DeployVersionEndAction_CouldNotOpenFileAfterFinishingVersionDeployment, StringIds.FallbackEmpty) + file.LocalFilePath, e);
                }
            }
        }




        /// <summary>
        /// Each global entry is a factory invoked here, so every device gets its own action
        /// instances. The device's entry is created on first use. Calling this twice for one device
        /// appends a second set.
        /// </summary>
        private void CreateAfterTasksPerDevice(DeploymentVersionDevice device)
        {
            List<VariableWizardEndAction> endActionsAfter = _packageDeploymentInformation.GlobalAfterDeviceWizardEndActions.Select(x => x()).ToList();
            if (!_globalEndActionsPerDeviceDictionary.ContainsKey(device))
            {
                _globalEndActionsPerDeviceDictionary.Add(device,
                    new Tuple<List<VariableWizardEndAction>, List<VariableWizardEndAction>>(
                        new List<VariableWizardEndAction>(), new List<VariableWizardEndAction>()));
            }

            var tuple = _globalEndActionsPerDeviceDictionary[device];
            tuple.Item2.AddRange(endActionsAfter);
        }

        /// <summary>
        /// Same as CreateAfterTasksPerDevice, but fills Item1, the list run before installation.
        /// </summary>
        private void CreateBeforeTasksPerDevice(DeploymentVersionDevice device)
        {
            List<VariableWizardEndAction> endActionsBefore = _packageDeploymentInformation.GlobalBeforeDeviceWizardEndActions.Select(x => x()).ToList();
            if (!_globalEndActionsPerDeviceDictionary.ContainsKey(device))
            {
                _globalEndActionsPerDeviceDictionary.Add(device,
                    new Tuple<List<VariableWizardEndAction>, List<VariableWizardEndAction>>(
                        new List<VariableWizardEndAction>(), new List<VariableWizardEndAction>()));
            }

            var tuple = _globalEndActionsPerDeviceDictionary[device];
            tuple.Item1.AddRange(endActionsBefore);
        }




        /// <summary>
        /// Indexes the dictionary directly, so CreateAfterTasksPerDevice must have run for this
        /// device or the lookup throws. Sub-results are added to the device result before any
        /// action starts; the actions then run concurrently and are awaited together.
        /// </summary>
        private async Task AfterVersionInstallOnDevice(IVariableWizardTaskResult deviceTaskResult, DeploymentVersionDevice device)
        {
            var tuple = _globalEndActionsPerDeviceDictionary[device];

            foreach (var globalAfterDeviceWizardEndAction in tuple.Item2)
            {
                deviceTaskResult.AddSubResult(globalAfterDeviceWizardEndAction.PageResult);
            }

            var list = new List<Task>();
            foreach (var globalAfterDeviceWizardEndAction in tuple.Item2)
            {
                globalAfterDeviceWizardEndAction.ShareDataEvent += GlobalDeviceWizardEndActionOnShareDataEvent;

                PushedDataHistory.ForEach(_ => globalAfterDeviceWizardEndAction.OnOtherPagePushData(_.Item1, _.Item2));
                list.Add(globalAfterDeviceWizardEndAction.RunAction());
              
            }

            await Task.WhenAll(list);
        }
        /// <summary>
        /// Before running, it first shares the current device through the share handler, so every
        /// action in the dictionary learns the target device. Then each before action gets the
        /// history replay and is started concurrently with the others.
        /// </summary>
        private async Task BeforeVersionInstallOnDevice(IVariableWizardTaskResult deviceTaskResult, DeploymentVersionDevice device)
        {
            var tuple = _globalEndActionsPerDeviceDictionary[device];

            GlobalDeviceWizardEndActionOnShareDataEvent(this,
                new InventoryCurrentDeviceWizardData(device));
            foreach (var globalBeforeDeviceWizardEndAction in tuple.Item1)
            {
                deviceTaskResult.AddSubResult(globalBeforeDeviceWizardEndAction.PageResult);
            }

            var list = new List<Task>();
            foreach (var globalBeforeDeviceWizardEndAction in tuple.Item1)
            {
                globalBeforeDeviceWizardEndAction.ShareDataEvent += GlobalDeviceWizardEndActionOnShareDataEvent;
                PushedDataHistory.ForEach(_ => globalBeforeDeviceWizardEndAction.OnOtherPagePushData(_.Item1, _.Item2));
                list.Add(globalBeforeDeviceWizardEndAction.RunAction());
            }
            await Task.WhenAll(list);


        }

        
        /// <summary>
        /// A files-to-copy payload replaces the logic's additional file list and is recorded for
        /// deletion after installation. Every payload is then forwarded to every before and after
        /// action of every device, including the sender.
        /// </summary>
        private void GlobalDeviceWizardEndActionOnShareDataEvent(object sender, IHaveVariableWizardData haveVariableWizardData)
        {
            if (haveVariableWizardData is DeploymentAdditionalFilesToCopyWizardData filesToCopy)
            {
                _versionDeployLogic.AdditionalFileToCopy = filesToCopy.AdditionalFiles;
                AllCreatedAdditionFilesToCopy.AddRange(filesToCopy.AdditionalFiles);
            }

            _globalEndActionsPerDeviceDictionary.ForEach(x => x.Value.Item1.ForEach(y => y.OnOtherPagePushData(sender, haveVariableWizardData)));
            _globalEndActionsPerDeviceDictionary.ForEach(x => x.Value.Item2.ForEach(y => y.OnOtherPagePushData(sender, haveVariableWizardData)));

        }





        /// <summary>
        /// Only event handlers are detached here; the deployment logic is disposed in Run.
        /// </summary>
        public void Dispose()
        {
            DeattachEventsFromAfterBeforeVersionInstallOnDevice();
        }

        private void DeattachEventsFromAfterBeforeVersionInstallOnDevice()
        {
            _globalEndActionsPerDeviceDictionary.ForEach(x => x.Value.Item1.ForEach(y => y.ShareDataEvent -= GlobalDeviceWizardEndActionOnShareDataEvent));
            _globalEndActionsPerDeviceDictionary.ForEach(x => x.Value.Item2.ForEach(y => y.ShareDataEvent -= GlobalDeviceWizardEndActionOnShareDataEvent));
        }
    }
}
