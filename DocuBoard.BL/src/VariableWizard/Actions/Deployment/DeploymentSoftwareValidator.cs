/*
 * Checks each device's software installation against what was deployed, refreshes that device's
 * stored application inventory, and records an install-history entry. Devices are grouped by
 * DeviceI3D, and each group runs as its own background task, with at most ten running at once.
 * Within a group, the validation calls run one after another, and each call receives the inventory
 * that the previous call returned. The collected inventory then replaces the server's application
 * list for that device. Each entry's task result is then finished or cancelled, using wording
 * chosen by the installation mode given at construction.
 */
namespace DocuBoard.BL.VariableWizard.Actions.Deployment
{
    using Contracts.Bradefen;

    using DevExpress.Mvvm.Native;

    using DocuBoard.BL.VariableWizard.WizardData.Deployment;

    using global::Bradefen.Data.WebServices.Monitoring;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using global::Bradefen.Data.WebServices.DocuBoard;
    using global::Bradefen.Interfaces.DocuBoard.PackageDeployment;

    using DocuBoard.BL.Localization;
    using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;

    using Contracts.VariableWizard;

    using Zenvirix.MVVM.Util.Util.Extensions;

    using Caliburn.Micro;

    /// <summary>
    /// Holds no state besides the mode, so one instance can validate many device lists.
    /// </summary>
    public class DeploymentSoftwareValidator
    {
        /// <summary>
        /// Fixed per instance; decides which localized texts InstallationModeToString returns.
        /// </summary>
        private readonly DeploymentInstallationMode _installationMode;

        public DeploymentSoftwareValidator(DeploymentInstallationMode installationMode)
        {
            this._installationMode = installationMode;
        }

        /// <summary>
        /// Recognizes three translation ids and returns a localized string whose key and default
        /// text depend on the installation mode. For Install, the key and default are the same pair
        /// that callers pass in.
        /// </summary>
        private string InstallationModeToString(string translationId, string defaultText)
        {
            if (translationId == xa.dxh.CB())
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CB(), xa.dxh.Cb());
                    case DeploymentInstallationMode.Update: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CC(), xa.dxh.Cc());
                    case DeploymentInstallationMode.Remove: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CD(), xa.dxh.Cd());
                }
            }

            if (translationId == xa.dxh.CE())
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CE(), xa.dxh.Ce());
                    case DeploymentInstallationMode.Update: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CF(), xa.dxh.Cf());
                    case DeploymentInstallationMode.Remove: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CG(), xa.dxh.Cg());
                }
            }

            if (translationId == xa.dxh.CH())
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CH(), xa.dxh.Ch());
                    case DeploymentInstallationMode.Update: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CI(), xa.dxh.Ci());
                    case DeploymentInstallationMode.Remove: return BradefenLocalization.Instance.GetLocalizedString(xa.dxh.CJ(), xa.dxh.Cj());
                }
            }

            // Reached when the id is not one of the three or the mode is none of Install, Update
            // or Remove.
            return defaultText;
        }

        /// <summary>
        /// A null list returns a completed task with no work done. Cancellation is checked only
        /// before each group starts, so groups already running finish their work and get the token
        /// for their own calls. A faulted group task makes the final await rethrow.
        /// </summary>
        public async Task ValidateAndInventoryAllInstallations(List<DeviceToValidate> devicesToValidate, int customerI3D, CancellationToken token)
        {
            if (devicesToValidate == null)
            {
                return;
            }

            var runningTasks = new List<Task>();
            var faultedTasks = new List<Task>();
            // Several packages on one device share one inventory and one server replace. For
            // example, two entries for device 5 and one for device 7 give two groups and so two
            // tasks.
            var groupedDevices = devicesToValidate.GroupBy(x => x.DeviceI3D).ToList();
            for (int i = 0; i < groupedDevices.Count; i++)
            {
                // The for-loop variable is shared by all iterations, so the lambda needs its own
                // copy. Otherwise it could read a later or out-of-range index.
                var i1 = i;
                if (token.IsCancellationRequested)
                {
                    // Skips starting further groups; the throttle below still runs for the tasks
                    // already started.
                    continue;
                }

                runningTasks.Add(Task.Run(async () =>
                {
                    // Phase 1 - Validation against installed software (single device group)
                    var deviceToValidateGroup = groupedDevices[i1];
                    // Resolved inside the task, so each group gets whatever instance the container
                    // hands out.
                    var assetManagementServerService = IoC.Get<IAssetManagementServerService>();

                    // Null on the first call of a group; later calls get the previous result's
                    // Data, so the inventory can be reused rather than fetched again.
                    AssetManagementApplicationDTO[] inventorySoftware = null;
                    foreach (var deviceToValidate in deviceToValidateGroup)
                    {
                        var validationResult = await deviceToValidate.InstallationHelper.ValidateSoftwareInstallation(
                            deviceToValidate.InstalledVersion,
                            token,
                            inventorySoftware
                            );
                        // Taken even from an error result, so the last call's Data decides what is
                        // saved below.
                        inventorySoftware = validationResult.Data;
                        // A result that is neither error nor success leaves ValdiationSuccessful
                        // unset, and phase 2 then cancels that entry.
                        if (validationResult.IsError)
                        {
                            deviceToValidate.DeviceTaskResult.CancelTask(
                                InstallationModeToString(xa.dxh.CB(), xa.dxh.Cb()) + xa.dxh.bB() + deviceToValidate.InstalledVersion.PackageID + xa.dxh.bQ() + deviceToValidate.InstalledVersion.Architecture.GetEnumDescription() + xa.dxh.sY() + BradefenLocalization.Instance.GetLocalizedString(xa.dxh.sy(), xa.dxh.sZ()) + xa.dxh.bQ() + validationResult.Message);
                        }
                        else if (validationResult.IsSuccess)
                        {
                            deviceToValidate.ValdiationSuccessful = true;
                        }
                    }

                    var deviceI3D = deviceToValidateGroup.Key;
                    // An empty or null inventory leaves the server data unchanged. Otherwise the
                    // device's existing rows are deleted first and then the fresh set is saved, so
                    // the stored list is replaced, not merged.
                    if (inventorySoftware?.Length > 0)
                    {
                        await assetManagementServerService.DeleteAssetManagementApplication(
                            new TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementApplicationFilter
                            {
                                DeviceI3Ds = deviceI3D.ObjectToList()
                            });
                        // Stamps the group key so every saved row belongs to this device.
                        inventorySoftware.ForEach(x => x.DeviceI3D = deviceI3D);
                        await assetManagementServerService.SaveAssetManagementApplication(inventorySoftware.ToList());
                    }

                    foreach (var deviceToValidate in deviceToValidateGroup)
                    {
                        // Phase 2 - Save validation data
                        if (deviceToValidate.ValdiationSuccessful == true)
                        {
                            deviceToValidate.DeviceTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.sz(), xa.dxh.TA()));
                            var service = IoC.Get<IPackageManagerService>();
                            // VersionPortalI3D falls back to 0 when null, and the kind is the
                            // enum's default value.
                            var InstallHistorydResult = await service.CreateDeploymentInstallationHistory(
                                new DeploymentInstallationHistoryDTO()
                                {
                                    CustomerI3D = customerI3D,
                                    DeviceHostnameOrIp = deviceToValidate.DeviceShortName,
                                    DeviceI3D = deviceToValidate.DeviceI3D,
                                    InstallDate = DateTime.Now,
                                    VersionPortalI3D = deviceToValidate.InstalledVersion.VersionPortalI3D.GetValueOrDefault(),
                                    InstallationKind = default(DeploymentInstallationHistoryKind)
                                });
                            // A failed history write only adds an error message; the entry is
                            // still finished as successful below.
                            if (InstallHistorydResult.IsError)
                            {
                                deviceToValidate.DeviceTaskResult.AddErrorMessage(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Ta(), xa.dxh.TB()) + xa.dxh.K() +  InstallHistorydResult.Message);
                            }
                            // Entries already cancelled in phase 1 fall into the else branch and
                            // are cancelled again with the mode's failure wording.
                            deviceToValidate.DeviceTaskResult.FinishTask(
                                InstallationModeToString(xa.dxh.CB(), xa.dxh.Cb()) + xa.dxh.bB() + deviceToValidate.InstalledVersion.PackageID + xa.dxh.bQ() + deviceToValidate.InstalledVersion.Architecture.GetEnumDescription() + xa.dxh.sY() + BradefenLocalization.Instance.GetLocalizedString(xa.dxh.sy(), xa.dxh.sZ()) + xa.dxh.bQ() + InstallationModeToString(xa.dxh.CE(), xa.dxh.Ce()));
                        }
                        else
                        {
                            deviceToValidate.DeviceTaskResult.CancelTask(
                                InstallationModeToString(xa.dxh.CB(), xa.dxh.Cb()) + xa.dxh.bB() + deviceToValidate.InstalledVersion.PackageID + xa.dxh.bQ() + deviceToValidate.InstalledVersion.Architecture.GetEnumDescription() + xa.dxh.sY() + BradefenLocalization.Instance.GetLocalizedString(xa.dxh.sy(), xa.dxh.sZ()) + xa.dxh.bQ() + InstallationModeToString(xa.dxh.CH(), xa.dxh.Ch()));
                        }
                    }
                }));

                // Throttle: with ten tasks listed, finished and cancelled tasks are dropped.
                // Faulted ones are moved to faultedTasks so their exceptions still reach the final
                // WhenAll. The loop repeats until fewer than ten remain.
                while (runningTasks.Count() >= 10)
                {
                    // cleanup already finished tasks
                    faultedTasks.AddRange(runningTasks.Where(x => x.Status == TaskStatus.Faulted));
                    runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || faultedTasks.Contains(x));

                    // wait until another task finishes
                    if (runningTasks.Count > 0)
                    {
                        // WhenAny completes when any task ends, faulted or not, without
                        // rethrowing; the next pass then prunes that task.
                        await Task.WhenAny(runningTasks);
                    }
                }
            }

            // Task.WhenAll rethrows the exception of any faulted task, including those dropped by
            // the throttle.
            await Task.WhenAll(runningTasks.Concat(faultedTasks));
        }
    }
}
