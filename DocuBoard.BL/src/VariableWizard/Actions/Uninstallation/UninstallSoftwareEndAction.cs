/*
 * Uninstalls the selected applications from each selected device and reports progress into a tree
 * of task results. Wizard pages push the domain login and the device selection through
 * OnOtherPagePushData, and MainTask and GetTaskSummary then read them. MainTask first creates a
 * result entry for every device and every application. It then runs one background task per
 * device, at most ten at a time, which removes each application remotely and then rewrites that
 * device's application records on the asset management server. GetTaskSummary turns the same
 * selection into a device and application summary tree for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Uninstallation;
using DocuBoard.BL.Windows.Uninstall;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Uninstallation
{
    public class UninstallSoftwareEndAction : VariableWizardEndAction
    {
        /// <summary>
        /// Holds the domain, username and password that each remote uninstall uses. MainTask reads
        /// this field without a null check, so it must be pushed before the action runs.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _acitveDirectoryData;
        /// <summary>
        /// Holds the devices, and the applications chosen for each one. MainTask reads it without a
        /// null check, but GetTaskSummary returns null while it is unset.
        /// </summary>
        private UninstallationWizardDevices _uninstallationWizardDevices;
        private readonly IImageService _imageService;
        /// <summary>
        /// Passes the base class the remove-software image, wrapped in a BitmapImage, and the
        /// localized action title.
        /// </summary>
        public UninstallSoftwareEndAction(IImageService imageService) : base(new BitmapImage(imageService.RemoveSoftware),
            BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.UninstallSoftware))
        {
            _imageService = imageService;
        }

        /// <summary>
        /// Keeps only the latest object of each of the two recognised types, so a later push
        /// replaces an earlier one. Other data types are ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageDomainLoginSelected domainData)
            {
                _acitveDirectoryData = domainData;
            }
            if (wizardData is UninstallationWizardDevices uninstallationWizardResult)
            {
                _uninstallationWizardDevices = uninstallationWizardResult;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            // Per device: Item1 is the device, Item2 its result entry, and Item3 maps each
            // application to its own result entry. All entries are created before any work starts.
            var subTasks = new List<Tuple<UninstallationDeviceInformation, VariableWizardTaskResult, Dictionary<AssetManagementApplicationDTO, VariableWizardTaskResult>>>();
            foreach (var device in _uninstallationWizardDevices.UninstallationDevices)
            {
                var taskResult =
                    (VariableWizardTaskResult) mainTaskResult.CreateSubResult(device.Device.ShortName,
                        BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.UninstallingSoftwareOnDevice),
                        image: _imageService.Windows);
                // Application result entries are children of the device's entry. Adding the same
                // application object twice to one device would throw here.
                var applicationTaskResults = new Dictionary<AssetManagementApplicationDTO, VariableWizardTaskResult>();
                foreach (var application in device.Applications)
                {
                    applicationTaskResults.Add(application,
                        (VariableWizardTaskResult) taskResult.CreateSubResult(application.DisplayName,
                            BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.UninstallingSoftwareOnDevice),
                            image: _imageService.RemoveSoftware));
                }

                subTasks.Add(Tuple.Create(device, taskResult, applicationTaskResults));
            }

            var runningTasks = new List<Task>();
            foreach (var device in subTasks)
            {
                // Task.Run unwraps the async lambda, so the continuation below runs only after the
                // whole device workflow has finished. The continuation task is the one tracked in
                // runningTasks.
                runningTasks.Add(Task.Run(async () =>
                {
                    device.Item2.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(
                        BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation
                            .UninstallSoftwareEndAction.UninstallingSoftwareOnDevice));
                    foreach (var application in device.Item3)
                    {
                        Result result;
                        // When cancellation is requested, every remaining application is marked
                        // cancelled without being run. The loop continues rather than breaks so
                        // that each application still gets a final state.
                        if (CancellationToken.IsCancellationRequested)
                        {
                            application.Value.CancelTask(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization
                                    .Core.VariableWizardActions.TaskCancelationTexts.TaskCanceled1,
                                    BradefenLocalization.Core.VariableWizardActions.TaskCancelationTexts.TaskCanceled2),
                                state: VariableWizardSuccessState.Cancelled);
                            continue;
                        }
                        application.Value.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(
                            BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation
                                .UninstallSoftwareEndAction.UninstallingSoftwareOnDevice));

                        // A new helper is created and disposed for each application, using the
                        // pushed domain credentials. The token passed to the uninstall is
                        // MainTask's parameter, not the CancellationToken property checked above.
                        using (var rus = new RemoteUninstallSoftwareHelper(_acitveDirectoryData.Domain, _acitveDirectoryData.Username, _acitveDirectoryData.Password))
                        {
                            result = await rus.RemoteUninstall(device.Item1.Device, application.Key.UninstallString, token);
                        }

                        // A failed uninstall appends the helper's message to the cancel text and
                        // moves on to the next application. It does not stop the device's
                        // workflow.
                        if (result.IsError)
                        {
                            application.Value.CancelTask(BradefenLocalization.Instance
                                .GetLocalizedString(BradefenLocalization.Core.VariableWizardActions.TaskCancelationTexts.TaskCanceled1,
                                    BradefenLocalization.Core.VariableWizardActions.TaskCancelationTexts.TaskCanceled2) + result.Message, state: VariableWizardSuccessState.Cancelled);
                            continue;
                        }

                        application.Value.FinishTask(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization
                            .Core.VariableWizardActions.TaskFinishedSuccessfully));
                    }

                    // The asset management service is resolved from the IoC container once per
                    // device task.
                    var assetManagementService = IoC.Get<IAssetManagementServerService>();
                    // The device's current application records are read before the delete below,
                    // so they can be written back afterwards.
                    var applicationsResult = await assetManagementService.GetAllAssetManagementApplication(device.Item1.Device.I3D);
                    if (applicationsResult.IsError)
                    {
                        device.Item2.CancelTask(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.ErrorWhileGettingAMAppFrom, BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.AssetManagementServer) +
                                                applicationsResult.Message, state: VariableWizardSuccessState.Cancelled);
                        return;
                    }

                    // Deletes every application record of this device, filtered by its I3D alone.
                    // Records that should remain are restored by the save that follows.
                    var deleteResult = await assetManagementService.DeleteAssetManagementApplication(
                        new AssetManagementApplicationFilter()
                        {
                            DeviceI3Ds = device.Item1.Device.I3D.ObjectToList()
                        });
                    if (deleteResult.IsError)
                    {
                        device.Item2.CancelTask(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.ErrorWhileGettingAMAppFrom, BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.AssetManagementServer) +
                                                deleteResult.Message, state: VariableWizardSuccessState.Cancelled);
                        return;
                    }

                    // Drops only the records whose I3D matches an application that succeeded on
                    // this device. For example, if the server lists X, Y and Z, and X succeeded
                    // while Y failed, then Y and Z are saved back and X is gone.
                    var apps = applicationsResult.Data ?? new List<AssetManagementApplicationDTO>();
                    apps.RemoveWhere(x => device.Item3.Any(a => a.Key.I3D == x.I3D && a.Value.SuccessState == VariableWizardSuccessState.Succeeded));
                    // Saves the remaining records. A null Data result becomes an empty list, so
                    // nothing is restored.
                    var saveResult = await assetManagementService.SaveAssetManagementApplication(apps.ToList());
                    if (saveResult.IsError)
                    {
                        device.Item2.CancelTask(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.ErrorWhileGettingAMAppFrom, BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.AssetManagementServer) +
                                                saveResult.Message, state: VariableWizardSuccessState.Cancelled);
                        return;
                    }

                    // This check comes after the server records have been rewritten. A cancelled
                    // device therefore still has its records updated but is reported as cancelled.
                    if (CancellationToken.IsCancellationRequested)
                    {
                        device.Item2.CancelTask(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization
                                .Core.VariableWizardActions.TaskCancelationTexts.TaskCanceled1,
                                BradefenLocalization.Core.VariableWizardActions.TaskCancelationTexts.TaskCanceled2),
                            state: VariableWizardSuccessState.Cancelled);
                        return;
                    }

                    device.Item2.FinishTask(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.Core.VariableWizardActions.TaskFinishedSuccessfully));
                }).ContinueWith(t =>
                {
                    // Only a faulted workflow is reported here. GetBaseException unwraps the
                    // AggregateException to the innermost error message. The continuation itself
                    // completes normally, so the tracked task ends as RanToCompletion.
                    if (t.IsFaulted)
                    {
                        device.Item2.CancelTask(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization
                                .Core.VariableWizardActions.TaskCancelationTexts.TaskCanceled1,
                                BradefenLocalization.Core.VariableWizardActions.TaskCancelationTexts.TaskCanceled2) + t.Exception.GetBaseException().Message,
                            state: VariableWizardSuccessState.Cancelled);
                    }
                }));
                // At most ten devices run at once. The loop waits for any task, then finished
                // tasks are pruned.
                while (runningTasks.Count >= 10)
                {
                    // Wakes as soon as any tracked task ends. With ten running and one finished,
                    // the prune leaves nine, the loop exits, and the next device starts.
                    await Task.WhenAny(runningTasks);
                    // Removes every task in a final state, since more than one may have finished
                    // by the time WhenAny returns.
                    runningTasks.RemoveWhere(x=>x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted);
                }
            }
            // Waits for the last batch. Each failure has already been turned into a cancelled
            // result by its continuation.
            await Task.WhenAll(runningTasks);
        }

        public override InventorySummary GetTaskSummary()
        {
            // No device selection has been pushed yet, so there is nothing to summarise.
            if(_uninstallationWizardDevices == null)
                return null;
            // The description counts distinct application display names across all devices, then
            // counts devices. For example, device A with X and Y plus device B with X gives 2
            // applications on 2 computers.
            var returnItem = new InventorySummary()
            {
                Name = BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.UninstallSoftware),
                Image = PageResult.Image,
                Description = string.Format(BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.UninstallingDifferentApplicationsOnComputers),
                    _uninstallationWizardDevices.UninstallationDevices.SelectMany(x=>x.Applications).Select(y=>y.DisplayName).Distinct().Count(),_uninstallationWizardDevices.UninstallationDevices.Count)
            };

            // Builds one child per device, holding a grandchild for each of its applications. The
            // device image depends on its device class.
            foreach (var device in _uninstallationWizardDevices.UninstallationDevices)
            {
                var subSummary = new InventorySummary()
                {
                    Name = device.Device.ShortName,
                    Image = _imageService.DeviceClassToImage(device.Device.DeviceClass),
                    Description = string.Format( BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.UninstallingApplications), device.Applications.Count)
                };

                foreach (var app in device.Applications)
                {
                    subSummary.ChildSummaries.Add(new InventorySummary()
                    {
                        Name = app.DisplayName,
                        Image = new BitmapImage(_imageService.RemoveSoftware),
                        Description = BradefenLocalization.Instance.GetLocalizedString(BradefenLocalization.DocuBoardCentral.VariableWizard.Actions.Uninstallation.UninstallSoftwareEndAction.UninstallSoftware)
                    });
                }
                returnItem.ChildSummaries.Add(subSummary);

            }
            return returnItem;
        }

        /// <summary>
        /// Returns null, so this action provides no serializable form.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return null;
        }

        public void SetData()
        {
        }
    }
}
