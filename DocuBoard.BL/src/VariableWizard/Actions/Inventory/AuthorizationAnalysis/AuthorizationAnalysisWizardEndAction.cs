/*
 * Runs an authorization analysis over a list of devices: for each one it reads the NTFS shared
 * folders and the local groups over WMI, then replaces the device's stored folder records, saves
 * its groups and group assignments, and removes stored groups that were not found again. The
 * wizard fills three fields, either through OnOtherPagePushData or through SetData after
 * deserialization. MainTask, GetTaskSummary and ToSerializableEndAction read those fields, so they
 * must be filled first. MainTask goes through the devices one at a time, and InventoryItem does
 * the work for one device, reporting progress to that device's sub-result. ToSerializableEndAction
 * and SetData carry the same three fields to and from JSON.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Localization;
using DocuBoard.BL.NTFS;
using DocuBoard.BL.SNMP;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.AuthorizationAnalysis;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.NTFS.Contracts;
using DocuBoard.Contracts.NTFS.DataObjects;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.AuthorizationAnalysis
{
    public class AuthorizationAnalysisWizardEndAction : VariableWizardEndAction
    {
        /// <summary>
        /// Saves local groups and their assignments, and deletes groups that were not found again.
        /// </summary>
        private readonly IAssetManagementServerService _browser;
        /// <summary>
        /// Deletes and batch-saves the NTFS folder records for a device.
        /// </summary>
        private readonly IAssetManagementFolderService _folderService;
        private readonly IImageService _imageService;
        /// <summary>
        /// Created in the constructor rather than injected, so callers cannot supply a different
        /// folder reader.
        /// </summary>
        private readonly IMachineNTFSFolderInformation _ntfsFolderInformation;

        /// <summary>
        /// These three fields stay null until a wizard page pushes its data or SetData runs; the
        /// later methods read them without null checks.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        private AuthorizationAnalysisWizardData _authorizationAnalysisWizardData;
        private CustomerWithOrder _userSelectedCustomer;

        public AuthorizationAnalysisWizardEndAction(IImageService imageService,
            IAssetManagementFolderService folderService, IAssetManagementServerService browser)
            : base(
                new BitmapImage(imageService.AuthorisationAnalysis),
                "Authorization analysis")
        {
            _imageService = imageService;
            _folderService = folderService;
            _browser = browser;
            _ntfsFolderInformation = new MachineNTFSFolderInformationService();
        }

        /// <summary>
        /// Picks the field to fill from the runtime type of the pushed data and ignores any other
        /// type; a later push of the same type overwrites the earlier value.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is AuthorizationAnalysisWizardData)
            {
                _authorizationAnalysisWizardData = wizardData as AuthorizationAnalysisWizardData;
            }
            else if (wizardData is InventoryWizardPageDomainLoginSelected)
            {
                _adDomainCredentials = wizardData as InventoryWizardPageDomainLoginSelected;
            }
            else if (wizardData is InventoryWizardPageCustomerSelected)
            {
                var data = wizardData as InventoryWizardPageCustomerSelected;
                _userSelectedCustomer = data.Customer;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(
                BradefenLocalization.Instance.GetLocalizedString("Starting", "Starting"));

            var successCount = 0;

            // Devices are analysed one after another, never in parallel, so each sub-result
            // finishes before the next device starts.
            foreach (var device in _authorizationAnalysisWizardData.DevicesToAnalyse)
            {
                if (token.IsCancellationRequested)
                {
                    break;
                }

                var itemTask = InventoryItem(
                    mainTaskResult.CreateSubResult(device.ShortName,
                        BradefenLocalization.Instance.GetLocalizedString("Starting", "Starting")), token, device);

                // Racing the item against the token lets a cancellation end the wait at once, even
                // if the device work has not finished.
                await Task.WhenAny(itemTask, token.AsTask());

                // This check must come before reading itemTask.Result, because after a
                // cancellation the item may still be running and Result would block.
                if (token.IsCancellationRequested)
                {
                    break;
                }

                // Without a cancellation, WhenAny returned because itemTask completed, so Result
                // is available here.
                if (itemTask.Result.IsSuccess)
                {
                    successCount++;
                }
            }

            if (successCount > 0)
            {
                // For example, 2 of 3 successful devices gives "2" + localized "Of" + "3" +
                // localized "Analysed"; any spacing comes only from the localized strings.
                mainTaskResult.FinishTask(successCount +
                                          BradefenLocalization.Instance.GetLocalizedString("Of", "von") +
                                          _authorizationAnalysisWizardData.DevicesToAnalyse.Count +
                                          BradefenLocalization.Instance.GetLocalizedString("Analysed", "analysiert"));
            }
            else
            {
                // Also reached when DevicesToAnalyse is empty, because successCount then stays 0.
                mainTaskResult.CancelTask("No analyses were completed", null,
                    VariableWizardSuccessState.CompletedErrors);
            }

            // Runs after the success or failure report above, so a cancelled run also receives the
            // cancel message.
            if (token.IsCancellationRequested)
            {
                mainTaskResult.CancelTask(
                    BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"), null,
                    VariableWizardSuccessState.CompletedErrors);
            }
        }

        /// <summary>
        /// The order of steps matters: read folders and groups, check for cancellation and folder
        /// errors, delete the old folder records, save and prune groups, then save the new folder
        /// records in batches.
        /// </summary>
        private async Task<Result> InventoryItem(IVariableWizardTaskResult taskResult, CancellationToken token,
            AssetManagementDeviceDTO device)
        {
            // The NTFS service takes a list of machines, but only the current device is passed, so
            // result.Data holds the entries for this single machine.
            var machineInformation =
                new List<MachineInformation>
                {
                    new MachineInformation
                    {
                        DeviceI3D = device.I3D, HostName = device.ShortName
                    }
                };

            taskResult.UpdateWorkingMessage(
                BradefenLocalization.Instance.GetLocalizedString("Analysing_NTFS_Folders", "Analysiere NTFS Ordner"), 10);

            // Task.Run moves the folder scan off the calling thread; its progress text is shown at
            // a fixed 20 percent.
            var result = await Task.Run(() => _ntfsFolderInformation.GetSharedFoldersByMachinesAsync(new SearchNTFSFolderFilter
            {
                CustomerI3D = _userSelectedCustomer.Customer.I3D,
                MachineNames = machineInformation,
                DomainName = _adDomainCredentials.Domain,
                Username = _adDomainCredentials.Username,
                Password = _adDomainCredentials.Password
            }, new Progress<string>(x => taskResult.UpdateWorkingMessage(x, 20)), token));

            taskResult.UpdateWorkingMessage(
                BradefenLocalization.Instance.GetLocalizedString("Analysing_Local_Groups", "Analysiere lokale Gruppen"),
                30);

            // Connects to the device by its ShortName, using the domain credentials pushed by the
            // login page.
            var connection = new AsyncWmiConnection(_adDomainCredentials.Domain, _adDomainCredentials.Username,
                _adDomainCredentials.Password, device.ShortName);

            var localGroupsResult =
                await connection.GetDeviceLocalGroupsAsync(token, new Progress<string>(x => taskResult.UpdateWorkingMessage(x, 40)));

            // Item1 holds the groups that were read and Item2 holds their assignments; each group
            // is stamped with the device id before it is saved.
            localGroupsResult.Data?.Item1?.ForEach(x => x.DeviceI3D = device.I3D);

            // Nothing has been written to storage at this point, so a cancellation here leaves the
            // stored data unchanged.
            if (token.IsCancellationRequested)
            {
                taskResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"));
                return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"));
            }

            // A folder scan error returns before the delete below, so the device keeps its
            // existing folder records.
            if (result.IsError)
            {
                taskResult.UpdateWorkingMessage(
                    "Analyse fehlgeschlagen: " + result.Message, 100);
                return result;
            }

            taskResult.UpdateWorkingMessage(
                BradefenLocalization.Instance.GetLocalizedString("Deleting_Old_Analysis", "Lösche ggf alte Analyse"),
                50);

            // Removes every stored folder record for this device, so the save loop further down
            // replaces the old analysis instead of adding to it.
            var deleteResult = await Task.Run(() => _folderService
                .DeleteAssetManagementFolderInformationByFilter(
                    new AssetManagementFolderInformationFilter { DeviceI3D = device.I3D }));

            if (deleteResult.IsError)
            {
                taskResult.CancelTask(
                    "Analyse fehlgeschlagen: " + deleteResult.Message);
                return deleteResult;
            }

            taskResult.UpdateWorkingMessage(
                BradefenLocalization.Instance.GetLocalizedString("Saving_Local_Groups", "Speichere lokale Gruppen"), 65);

            // Groups are only saved and pruned when the WMI read returned a group list; otherwise
            // the stored groups stay as they are.
            if (localGroupsResult.Data?.Item1 != null)
            {
                var savedIds = new List<int>();
                foreach (var u in localGroupsResult.Data.Item1)
                {
                    if (token.IsCancellationRequested)
                    {
                        taskResult.CancelTask(
                            BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"));
                        return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"));
                    }

                    // The saved record supplies the database I3D and the Sid that are used to link
                    // the assignments.
                    var saved = await _browser.SaveOrUpdateLocalGroup(u);

                    if (saved.IsError)
                    {
                        // An error returns at once: groups saved before it stay saved, and the old
                        // folder records have already been deleted.
                        return saved;
                    }
                    savedIds.Add(saved.Data.I3D);

                    if (localGroupsResult.Data?.Item2 != null)
                    {
                        // Assignments are matched to a group by Sid, and then get that group's new
                        // I3D as their foreign key.
                        var assignments = localGroupsResult.Data.Item2.Where(x => x.LocalGroupSid == saved.Data.Sid).ToList();

                        foreach (var assignment in assignments)
                        {
                            assignment.LocalGroupI3D = saved.Data.I3D;
                            var saved2 = await _browser.SaveOrUpdateLocalGroupAssigned(assignment);
                            if (saved2.IsError)
                            {
                                return saved2;
                            }
                        }
                    }
                }

                // Deletes this device's groups whose I3D is not in savedIds, which are groups that
                // no longer exist on the device; the guard skips this when nothing was saved, so
                // an empty read never clears every group.
                if (savedIds.Any())
                {
                    var deletedLocalGroups = await _browser.DeleteLocalGroupListByFilter(new AssetManagementLocalGroupFilter
                    {
                        DeviceI3Ds = new List<int> { device.I3D },
                        NotContainsI3Ds = savedIds
                    });
                    if (deletedLocalGroups.IsError)
                    {
                        return deletedLocalGroups;
                    }
                }
            }

            // The total number of folder entries over all machine results is the denominator for
            // the progress text.
            var totalCount = result.Data.Sum(x => x.Data?.FolderInformationList?.Count ?? 0);

            var savedCount = 0;

            foreach (var machineFolderInformation in result.Data)
            {
                taskResult.UpdateWorkingMessage(savedCount + "von" + totalCount + BradefenLocalization.Instance.GetLocalizedString("Saving_Analysed_Remember", "Gespeichert. Bisher wurden keine Speicherungen in die Datenbank abgeschlossen"), 75);

                if (token.IsCancellationRequested)
                {
                    taskResult.CancelTask(
                        BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"));
                    return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"));
                }

                // A failed result for a machine aborts the device, although the old records were
                // already deleted above.
                if (machineFolderInformation.IsError)
                {
                    taskResult.CancelTask("Analysieren NTFS Ordner fehlgeschlagen: " + machineFolderInformation.Message);

                    return machineFolderInformation;
                }

                if (machineFolderInformation?.Data?.FolderInformationList != null)
                {
                    foreach (var folderInformation in machineFolderInformation.Data.FolderInformationList)
                    {
                        // Every entry gets the device id and the local time of the save.
                        folderInformation.DeviceI3D = device.I3D;
                        folderInformation.CreatedDatetime = System.DateTime.Now;
                    }

                    // A missing app setting gives 100; a value that is not numeric makes
                    // Convert.ToInt32 throw a FormatException.
                    var batchSize = ConfigurationManager.AppSettings["AuthorizationAnalysis_BatchSize"] != null
                        ? System.Convert.ToInt32(ConfigurationManager.AppSettings["AuthorizationAnalysis_BatchSize"])
                        : 100;

                    if (token.IsCancellationRequested)
                    {
                        taskResult.CancelTask(
                            BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"));
                        return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Cancelling", "Abbruch"));
                    }

                    if (machineFolderInformation.Data?.FolderInformationList != null)
                    {
                        // For example, 250 entries with a batch size of 100 are saved in three
                        // calls of 100, 100 and 50 entries.
                        foreach (var batch in machineFolderInformation.Data.FolderInformationList.Batch(batchSize))
                        {
                            var saveResult = await _folderService.SaveAssetManagementFolderInformations(batch);

                            if (saveResult.IsError)
                            {
                                return saveResult;
                            }

                            // savedCount keeps growing across all machine results, so the progress
                            // text counts toward totalCount.
                            savedCount += batch.Count;

                            taskResult.UpdateWorkingMessage(System.String.Format("Es wurden {0} von {1} Einträge(n) gespeichert.", savedCount, totalCount), 90);
                        }
                    }
                }
            }

            // Counts the same entries as totalCount; every one of them has been saved when
            // execution reaches this point.
            var entryCount = result.Data.Sum(x => x?.Data?.FolderInformationList?.Count ?? 0);

            // Exactly one entry gets the singular message; any other count, including 0, gets the
            // count followed by the plural text.
            if (entryCount == 1)
            {
                taskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Saved_Analysed_Result_Success", "Es wurde gespeichert."));
                return Result.AsSuccess(BradefenLocalization.Instance.GetLocalizedString("Saved_Analysed_Result_Success", "Es wurde gespeichert."));
            }

            taskResult.FinishTask(entryCount + BradefenLocalization.Instance.GetLocalizedString("Saved_Analysed_Result_Multiple_Success", "Einträge erfolgreich gespeichert."));
            return Result.AsSuccess(entryCount + BradefenLocalization.Instance.GetLocalizedString("Saved_Analysed_Result_Multiple_Success", "Einträge erfolgreich gespeichert."));
        }

        /// <summary>
        /// Returns null when no devices are selected; otherwise the description is the device count
        /// followed by the localized suffix.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (_authorizationAnalysisWizardData.DevicesToAnalyse.Count == 0)
            {
                return null;
            }
            return new InventorySummary
            {
                Description = _authorizationAnalysisWizardData.DevicesToAnalyse.Count +
                              BradefenLocalization.Instance.GetLocalizedString("Windows_Objects_Added", " Windowskomponenten hinzugefügt"),
                Image = new BitmapImage(_imageService.Windows),
                Name = PageResult.Module
            };
        }

        /// <summary>
        /// Pairs a type tag with a JSON string of the customer, the analysis data and the
        /// credentials; SetData is the reverse step.
        /// </summary>
        public override System.Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new System.Tuple<SerializableEndActionType, string>(
                SerializableEndActionType.AuthorizationAnalysisWizardEndAction,
                JsonConvert.SerializeObject(new SerializableEndActionAuthorizationAnalysis
                {
                    AdCredentials = _adDomainCredentials,
                    Data = _authorizationAnalysisWizardData,
                    Customer = _userSelectedCustomer
                }));
        }

        /// <summary>
        /// Restores the state that ToSerializableEndAction wrote, so MainTask can run without the
        /// pages pushing their data again.
        /// </summary>
        public void SetData(SerializableEndActionAuthorizationAnalysis data)
        {
            _userSelectedCustomer = data.Customer;
            _authorizationAnalysisWizardData = data.Data;
            _adDomainCredentials = data.AdCredentials;
        }
    }
}
