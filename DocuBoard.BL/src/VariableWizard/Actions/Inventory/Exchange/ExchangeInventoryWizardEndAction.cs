/*
 * Inventories Exchange servers for a chosen customer and stores the results in Bradefen, reporting
 * progress as a tree of task results. Wizard pages push the Exchange options, domain login and
 * customer selection through OnOtherPagePushData, or SetData restores them from the JSON that
 * ToSerializableEndAction produces. MainTask starts one InventoryItem per selected host, keeping
 * at most ten in flight. InventoryItem queries the host through the PowerShell service and saves
 * each server, then its mailbox databases, mailboxes and mailbox details, in that order, because
 * each save returns the I3D its children must reference. All four state fields must be set before
 * MainTask runs, since none are null-checked there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Exchange;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.Contracts;
using DocuBoard.Contracts.Images;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;
using DocuBoard.Common.Helper;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.Contracts.VariableWizard;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.Exchange {
    /// <summary>
    /// Holds the wizard selections as mutable state shared by every concurrent InventoryItem call,
    /// which only read it while running.
    /// </summary>
    public class ExchangeInventoryWizardEndAction : VariableWizardEndAction {
        readonly IAssetManagementServerService _assetService;
        readonly IImageService _imageService;
        readonly IExchangePowerShellService _exchangeService;

        /// <summary>
        /// The four fields below are written only by OnOtherPagePushData or SetData.
        /// </summary>
        InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        ExchangeInventoryWizardData _exchangeInventoryInformations;
        CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// May stay null when no site was chosen; it is copied unchanged onto every stored server.
        /// </summary>
        int? _selectedCustomerSiteI3D;

        /// <summary>
        /// Hands the base class an image built from the service's Exchange server icon and the
        /// localized task title.
        /// </summary>
        public ExchangeInventoryWizardEndAction(IAssetManagementServerService assetService,
                                                IImageService imageService,
                                                IExchangePowerShellService exchangeService)
            : base(new BitmapImage(imageService.ExchangeServer),
            BradefenLocalization.Instance.GetLocalizedString("E-Mail Server", "TaskSummary_ExchangeServer")) {
            _assetService = assetService;
            _imageService = imageService;
            _exchangeService = exchangeService;
        }

        /// <summary>
        /// Dispatches on the runtime type of the pushed data; any other type is ignored, and a
        /// later push of the same type replaces the earlier value.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData) {
            if (wizardData is ExchangeInventoryWizardData exchangeInformation) {
                _exchangeInventoryInformations = exchangeInformation;
            } else if (wizardData is InventoryWizardPageDomainLoginSelected adDomainInformations) {
                _adDomainCredentials = adDomainInformations;
            } else if (wizardData is InventoryWizardPageCustomerSelected customerInformation) {
                _userSelectedCustomer = customerInformation.Customer;
                _selectedCustomerSiteI3D = customerInformation.SiteI3D;
            }
        }

        /// <summary>
        /// Creates every device sub-result before starting any work, so the summary lists all hosts
        /// as waiting from the start.
        /// </summary>
        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token) {
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Load in Bradefen...", "Exchange_LoadIn"));
            List<VariableWizardTaskResult> deviceResults = new List<VariableWizardTaskResult>();

            // deviceResults is filled in the same order as DevicesToInventory, so deviceResults[i]
            // always belongs to device i in the loop below.
            for (int i = 0; i < _exchangeInventoryInformations.DevicesToInventory.Count; i++) {
                DeviceConnectionInformation deviceConnectionInformation = _exchangeInventoryInformations.DevicesToInventory[i];
                deviceResults.Add(mainTaskResult.CreateSubResult(deviceConnectionInformation.HostnameOrIpAddress,
                                                                 BradefenLocalization.Instance.GetLocalizedString("Waiting for inventory", "Exchange_WaitForInventory"),
                                                                 true,
                                                                 _imageService.ExchangeServer));
            }

            var runningTasks = new List<Task>();
            for (int i = 0; i < _exchangeInventoryInformations.DevicesToInventory.Count; i++) {
                // Devices not yet started when cancellation arrives are marked cancelled and never
                // queried; tasks already running check the token themselves.
                if (token.IsCancellationRequested) {
                    deviceResults[i].CancelTask(BradefenLocalization.Instance.GetLocalizedString("Task was canceled by the user.", "TaskSummary_Cancelled"));
                    continue;
                }

                runningTasks.Add(InventoryItem(_exchangeInventoryInformations.DevicesToInventory[i],
                                               deviceResults[i],
                                               token));

                // Throttles to ten tracked tasks: once the tenth is added, finished tasks are
                // dropped and, if none are finished, the loop waits for any one to end. Example:
                // ten running, none done, so WhenAny waits; one completes, the next pass removes
                // it, the count becomes 9 and the next device starts.
                while (runningTasks.Count() >= 10) {
                    runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion ||
                                                  x.Status == TaskStatus.Canceled ||
                                                  x.Status == TaskStatus.Faulted);
                    // Guards WhenAny, which throws when given an empty collection.
                    if (runningTasks.Count > 0) {
                        await Task.WhenAny(runningTasks);
                    }
                }

            }
            // InventoryItem catches its own exceptions and returns a Result, so these tasks end
            // normally and their Results are not inspected here.
            await Task.WhenAll(runningTasks.ToArray());

            // Runs whatever the devices returned; failures and cancellations appear only on the
            // individual device sub-results.
            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("All e-mail servers were successfully transmitted to Bradefen.", "Exchange_AllLoaded"));
        }

        /// <summary>
        /// Returns the query result on success, an error Result on cancellation or query failure,
        /// and a Result built from the exception if anything throws.
        /// </summary>
        async Task<Result> InventoryItem(DeviceConnectionInformation item,
                                         VariableWizardTaskResult deviceResult,
                                         CancellationToken token) {
            try {
                deviceResult.UpdateWorkingMessage(
                    string.Format(
                        BradefenLocalization.Instance.GetLocalizedString("Retrieving results for {0}...", "Exchange_RetrieveResults"),
                        item.HostnameOrIpAddress));

                // This call is not awaited and comes before the first await, so it runs inside
                // MainTask's call to InventoryItem; the loop there reaches the next device only
                // after this query returns. Progress messages from the service are forwarded to
                // the device result.
                var exchangeServers =
                    _exchangeService.GetExchangeServerDetails(item.HostnameOrIpAddress,
                                                              _adDomainCredentials.Domain,
                                                              _adDomainCredentials.Username,
                                                              _adDomainCredentials.Password,
                                                              deviceResult.UpdateWorkingMessageFromIResult(),
                                                              token);

                // Checked once the query returns, so nothing is saved for a cancelled run.
                if (token.IsCancellationRequested) {
                    return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Task was canceled by the user.", "TaskSummary_Cancelled"));
                }

                // A failed query marks the device cancelled with the service's message and returns
                // that same Result.
                if (exchangeServers.IsError) {
                    deviceResult.CancelTask(exchangeServers.Message);
                    return exchangeServers;
                }

                // A host can yield several servers; each one reports into the same deviceResult,
                // so its final state comes from the last server processed.
                foreach (AssetManagementExServerDTO exchangeServer in exchangeServers.Data.EmptyIfNull()) {
                    if (token.IsCancellationRequested) {
                        return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Task was canceled by the user.", "TaskSummary_Cancelled"));
                    }

                    deviceResult.UpdateWorkingMessage(
                        string.Format(
                            BradefenLocalization.Instance.GetLocalizedString("Loading {0} in Bradefen...", "Exchange_StorageResults"),
                            exchangeServer.Name));

                    // Ties the server to the customer and site chosen in the wizard before it is
                    // saved.
                    exchangeServer.CustomerI3D = _userSelectedCustomer.Customer.I3D;
                    exchangeServer.CustomerSiteI3D = _selectedCustomerSiteI3D;
                    var storedExchangeServer = await _assetService.SaveAssetManagementExServer(exchangeServer);
                    // A failed server save skips its whole database tree, but the loop goes on
                    // with the host's next server.
                    if (storedExchangeServer == null || storedExchangeServer.IsError) {
                        deviceResult.CancelTask(storedExchangeServer?.Message);
                        continue;
                    }

                    deviceResult.UpdateWorkingMessage(
                        BradefenLocalization.Instance.GetLocalizedString("Loading mailboxes from Bradefen...", "Exchange_StoringMailboxes"));

                    // With folder retrieval off, only the server record is stored; no databases,
                    // mailboxes or details are saved.
                    if (!_exchangeInventoryInformations.GetPostboxFolders) {
                        deviceResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Ok", "BradefenExporter_Ok"));
                        continue;
                    }

                    // Database sub-results are created up front in list order so that
                    // mailboxDatabaseResults[i] matches the i-th database below.
                    var mailboxDatabaseResults = new List<VariableWizardTaskResult>();
                    foreach (AssetManagementExMailboxDatabaseDTO mailboxDatabase in exchangeServer.AssetManagementExMailboxDatabases.EmptyIfNull()) {
                        mailboxDatabaseResults.Add(deviceResult.CreateSubResult(mailboxDatabase.Name,
                                                                                BradefenLocalization.Instance.GetLocalizedString("Waiting for inventory", "Exchange_WaitForInventory"),
                                                                                true));
                    }

                    // The list is rebuilt each pass from the same collection, which keeps index i
                    // aligned with mailboxDatabaseResults.
                    for (int i = 0; i < exchangeServer.AssetManagementExMailboxDatabases.EmptyIfNull().ToList().Count; i++) {
                        AssetManagementExMailboxDatabaseDTO mailboxDatabase = exchangeServer.AssetManagementExMailboxDatabases.EmptyIfNull().ToList()[i];

                        if (token.IsCancellationRequested) {
                            return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Task was canceled by the user.", "TaskSummary_Cancelled"));
                        }

                        VariableWizardTaskResult mailboxDatabaseResult = mailboxDatabaseResults[i];

                        mailboxDatabaseResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Loading mailbox database in Bradefen...", "Exchange_StoreMailboxDatabase"));

                        // Uses the I3D returned by the server save, the key the database must
                        // reference.
                        mailboxDatabase.ExServerI3D = storedExchangeServer.Data.I3D;
                        var storedMailboxDatabase = await _assetService.SaveAssetManagementExMailboxDatabase(mailboxDatabase);
                        // A failed database save cancels only that database's entry and skips its
                        // mailboxes; the next database still runs.
                        if (storedMailboxDatabase.IsError) {
                            mailboxDatabaseResult.CancelTask(storedMailboxDatabase.Message);
                            continue;
                        }

                        mailboxDatabaseResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Loading mailboxes in Bradefen...", "Exchange_StoreMailboxes"));

                        // Mailbox sub-results follow the same index pairing as the databases:
                        // mailBoxResults[index] belongs to the mailbox at that index.
                        List<VariableWizardTaskResult> mailBoxResults = new List<VariableWizardTaskResult>();
                        foreach (AssetManagementExMailboxDTO mailBox in mailboxDatabase.AssetManagementExMailboxs.EmptyIfNull().ToList()) {
                            mailBoxResults.Add(mailboxDatabaseResult.CreateSubResult(mailBox.Name, BradefenLocalization.Instance.GetLocalizedString("Queued", "Common_Waiting"), false));
                        }

                        for (int index = 0; index < mailboxDatabase.AssetManagementExMailboxs.EmptyIfNull().ToList().Count; index++) {
                            AssetManagementExMailboxDTO mailbox = mailboxDatabase.AssetManagementExMailboxs.EmptyIfNull().ToList()[index];

                            if (token.IsCancellationRequested) {
                                return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Task was canceled by the user.", "TaskSummary_Cancelled"));
                            }

                            VariableWizardTaskResult mailboxResult = mailBoxResults[index];
                            mailboxResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Loading mailbox in Bradefen...", "Exchange_StoreMailbox"));

                            // Links the mailbox to the database's stored I3D from the save above.
                            mailbox.ExMailboxDBI3D = storedMailboxDatabase.Data.I3D;
                            var storedMailbox = await _assetService.SaveAssetManagementExMailbox(mailbox);

                            // Without a stored mailbox there is no I3D for its folders, statistics
                            // or permissions, so all three are skipped.
                            if (storedMailbox.IsError) {
                                mailboxResult.CancelTask(storedMailbox.Message);
                                continue;
                            }
                            // The mailbox entry is finished as soon as the mailbox itself is
                            // saved; its details get their own child entries below.
                            mailboxResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Stored", "Exchange_Stored"));

                            IVariableWizardTaskResult
                                mailboxFolderResult = mailboxResult.CreateSubResult(BradefenLocalization.Instance.GetLocalizedString("Mailbox folders", "Exchange_MailboxFolders"),
                                                                                    BradefenLocalization.Instance.GetLocalizedString("Loading mailbox folders in Bradefen...", "Exchange_StoreMailboxFolder"),
                                                                                    false);
                            // Folder save errors are collected on one child entry instead of
                            // stopping the loop, and that entry is still finished as stored
                            // afterwards.
                            foreach (AssetManagementExMailboxFolderStatisticDTO mailboxFolder in mailbox.AssetManagementExMailboxFolderStatistics.EmptyIfNull()) {
                                if (token.IsCancellationRequested) {
                                    return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Task was canceled by the user.", "TaskSummary_Cancelled"));
                                }
                                mailboxFolder.ExMailboxI3D = storedMailbox.Data.I3D;
                                var mailboxFolderResuilt = await _assetService.SaveAssetManagementExMailboxFolderStatistic(mailboxFolder);
                                if (mailboxFolderResuilt.IsError) {
                                    mailboxFolderResult.AddErrorMessage(mailboxFolderResuilt.Message);
                                }
                            }
                            mailboxFolderResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Stored", "Exchange_Stored"));


                            // Same pattern as the folders: each statistic is linked to the stored
                            // mailbox and errors are collected rather than aborting.
                            IVariableWizardTaskResult
                                mailboxStatistics = mailboxResult.CreateSubResult(BradefenLocalization.Instance.GetLocalizedString("Mailbox statistics", "Exchange_MailboxStatistics"),
                                                                                  BradefenLocalization.Instance.GetLocalizedString("Loading mailbox statistics in Bradefen...", "Exchange_StoreMailboxStatistics"),
                                                                                  false);
                            foreach (AssetManagementExMailboxStatisticDTO mailboxStatistic in mailbox.AssetManagementExMailboxStatistics.EmptyIfNull()) {
                                if (token.IsCancellationRequested) {
                                    return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Task was canceled by the user.", "TaskSummary_Cancelled"));
                                }
                                mailboxStatistic.ExMailboxI3D = storedMailbox.Data.I3D;
                                var mailboxStatisticResult = await _assetService.SaveAssetManagementExMailboxStatistic(mailboxStatistic);
                                if (mailboxStatisticResult.IsError) {
                                    mailboxStatistics.AddErrorMessage(mailboxStatisticResult.Message);
                                }
                            }
                            mailboxStatistics.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Stored", "Exchange_Stored"));

                            // Permissions are stored only when this flag is set, and only when
                            // folder retrieval was also enabled, since that check gates this whole
                            // branch.
                            if (_exchangeInventoryInformations.GetRightsOfPostboxes) {
                                IVariableWizardTaskResult
                                    permissionResult = mailboxResult.CreateSubResult(BradefenLocalization.Instance.GetLocalizedString("Mailbox permissions", "Exchange_MailboxPermissions"),
                                                                                     BradefenLocalization.Instance.GetLocalizedString("Loading mailbox permissions in Bradefen...", "Exchange_StoreMailboxPermissions"),
                                                                                     false);
                                foreach (AssetManagementExMailboxPermissionDTO mailboxPermission in mailbox.AssetManagementExMailboxPermissions.EmptyIfNull()) {
                                    if (token.IsCancellationRequested) {
                                        return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Task was canceled by the user.", "TaskSummary_Cancelled"));
                                    }
                                    mailboxPermission.ExMailboxI3D = storedMailbox.Data.I3D;
                                    var storedMailboxPermission = await _assetService.SaveAssetManagementExMailboxPermission(mailboxPermission);
                                    if (storedMailboxPermission.IsError) {
                                        permissionResult.AddErrorMessage(storedMailboxPermission.Message);
                                    }
                                }
                                permissionResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Stored", "Exchange_Stored"));
                            }
                        }
                        // Reached after every mailbox of this database, whether or not individual
                        // mailboxes failed.
                        mailboxDatabaseResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Stored", "Exchange_Stored"));
                    }
                    // Marks the device finished for this server; with several servers this call
                    // repeats once per server that was saved.
                    deviceResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Ok", "BradefenExporter_Ok"));
                }
                // The returned Data holds the server objects, now carrying the customer and site
                // IDs set above.
                return exchangeServers;
            } catch (Exception ex) {
                deviceResult.CancelTask(ex.Message);
                return Result.FromException(ex);
            }
        }

        /// <summary>
        /// Returns null when no Exchange data was pushed or no hosts were selected; the reported
        /// count is of selected hosts, not of servers found on them.
        /// </summary>
        public override InventorySummary GetTaskSummary() {
            if (_exchangeInventoryInformations?.DevicesToInventory == null || (_exchangeInventoryInformations?.DevicesToInventory).Count == 0) {
                return null;
            }
            return new InventorySummary {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = string.Format(
                    BradefenLocalization.Instance.GetLocalizedString("The scan was used for {0} e-mail servers.", "TaskSummary_ExchangeServer_Detail"),
                    _exchangeInventoryInformations.DevicesToInventory.Count)
            };
        }

        /// <summary>
        /// Pairs the end-action type tag with a JSON copy of the four state fields, the same fields
        /// SetData reads back.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction() {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.ExchangeInventoryWizardEndAction,
                                                                JsonConvert.SerializeObject(new SerializableEndActionExchange {
                                                                    AdCredentials = _adDomainCredentials,
                                                                    ExchangeData = _exchangeInventoryInformations,
                                                                    Customer = _userSelectedCustomer,
                                                                    CustomerSiteI3D = _selectedCustomerSiteI3D
                                                                }));
        }

        /// <summary>
        /// Restores state from the JSON produced by ToSerializableEndAction; when MainTask runs on
        /// restored data, this must be called before it.
        /// </summary>
        public void SetData(SerializableEndActionExchange data) {
            _userSelectedCustomer = data.Customer;
            _exchangeInventoryInformations = data.ExchangeData;
            _adDomainCredentials = data.AdCredentials;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
