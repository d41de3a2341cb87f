/*
 * Runs the backup-system step at the end of an inventory wizard. Other wizard pages push three
 * things into it: the backup selection, the chosen customer and site, and an optional domain
 * login. It then inventories each selected backup server and saves the jobs found under that
 * customer. MainTask reads the backup data and the customer without null checks, so both must have
 * been pushed (or restored by SetData) before it runs. Servers run as background tasks, at most
 * ten at a time, each reporting into its own sub-result. ToSerializableEndAction and SetData write
 * and restore the same four fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.BackupSystem;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Inventory.Implementation.Services.Backup;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.BackupSystem
{
    public class BackupSystemInventoryWizardEndAction : VariableWizardEndAction
    {
        private readonly IAssetManagementBackupJobService _backupJobService;
        private readonly IImageService _imageService;
        private BackupSystemInventoryWizardData _backupInventoryInformation;
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// Stays null when no domain login page pushed data; MainTask then passes null domain, user
        /// name and password to the helper.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        /// <summary>
        /// Copied as-is, null included, onto every job saved by MainTask.
        /// </summary>
        private int? _selectedCustomerSiteI3D;

        /// <summary>
        /// The base receives the generic backup icon; GetTaskSummary later replaces
        /// PageResult.Image with the logo of the chosen product.
        /// </summary>
        public BackupSystemInventoryWizardEndAction(IAssetManagementBackupJobService backupJobService, IImageService imageService) : base(new BitmapImage(imageService.Backup), BradefenLocalization.Instance.GetLocalizedString("Strings", "BackupSystemInventoryWizardEndAction_2"))
        {
            _backupJobService = backupJobService;
            _imageService = imageService;
        }

        /// <summary>
        /// Each pushed object is matched by type, a later push of the same type overwrites the
        /// earlier value, and objects of any other type are ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is BackupSystemInventoryWizardData bPageData)
            {
                _backupInventoryInformation = bPageData;
                return;
            }

            if (wizardData is InventoryWizardPageCustomerSelected customerSelected)
            {
                _userSelectedCustomer = customerSelected.Customer;
                _selectedCustomerSiteI3D = customerSelected.SiteI3D;
                return;
            }

            if (wizardData is InventoryWizardPageDomainLoginSelected domainLogin)
            {
                _adDomainCredentials = domainLogin;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Strings", "BackupSystemInventoryWizardEndAction_TaskProgress"));

            var databases = _backupInventoryInformation.BackupServerToInventory;
            // One sub-result per server is created before any task starts, in the same order as
            // databases, so index i links a task to its result. The label is the instance name
            // when it contains '@' (for example 'a@b'), otherwise the device name.
            var databaseResults = databases.Select(x => mainTaskResult.CreateSubResult(x.Server.InstanceName.Contains("@") ? x.Server.InstanceName : x.Server.DeviceName, BradefenLocalization.Instance.GetLocalizedString("Strings", "BackupSystemInventoryWizardEndAction_DatabaseCreateResult"))).ToList();
            var runningTasks = new List<Task>();
            var finishedTasks = new List<Task>();
            for (var i = 0; i < databases.Count; i++)
            {
                // Copies the counter because a for-loop variable is shared by all iterations, so
                // the lambda would otherwise read a later value of i.
                var i1 = i;
                runningTasks.Add(Task.Run(async () =>
                {
                    var instanceResult = databaseResults[i1];
                    // A new helper per task, so no helper state is shared between servers running
                    // at the same time.
                    var inventoryHelper = new BackupInventoryHelper(new InventoryLogger(), _imageService, BradefenLocalization.Instance);

                    instanceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("Strings", "BackupSystemInventoryWizardEndAction_UpdateMessage_1"));
                    inventoryHelper.CreateTaskResult(instanceResult);
                    // Runs synchronously on the Task.Run thread and returns the jobs found, or
                    // null; the optional login is passed as nulls when absent.
                    var jobResult = inventoryHelper.InventoryBackup(_backupInventoryInformation.BackupProduct, databases[i1], _adDomainCredentials?.Domain, _adDomainCredentials?.Username, _adDomainCredentials?.Password, token);

                    // A null result ends the task before FinishTask, so this server's sub-result
                    // gets no finish message and no job count.
                    if (jobResult == null)
                    {
                        return;
                    }

                    foreach (var job in jobResult)
                    {
                        job.CustomerSiteI3D = _selectedCustomerSiteI3D;
                        job.CustomerI3D = _userSelectedCustomer.Customer.I3D;

                        var apiResult = await _backupJobService.SaveAssetManagementBackupJobAsync(job);
                        // A failed save is logged and added to the sub-result, but the remaining
                        // jobs are still saved and the server still finishes.
                        if (apiResult.IsError)
                        {
                            DocuBoardLogging.DocuBoardBllLogger.Error(BradefenLocalization.Instance.GetLocalizedString("Strings", "BackupSystemInventoryWizardEndAction_Error_4") + Environment.NewLine + apiResult.Message, apiResult.Exception);
                            instanceResult.AddErrorMessage(apiResult.Message);
                        }
                    }

                    // The count is the number of jobs returned, failed saves included; for
                    // example, 4 jobs with one failed save still report 4.
                    instanceResult.FinishTask(string.Format(BradefenLocalization.Instance.GetLocalizedString("Strings", "BackupSystemInventoryWizardEndAction_TaskFinished"), jobResult.Count));
                }));
                // Throttle: once ten tasks are in the list, completed ones move to finishedTasks
                // and the loop waits for any running task to end before the next server starts.
                while (runningTasks.Count() >= 10)
                {
                    finishedTasks.AddRange(runningTasks.Where(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted));
                    runningTasks.RemoveWhere(x => finishedTasks.Contains(x));
                    if (runningTasks.Count > 0)
                    {
                        await Task.WhenAny(runningTasks);
                    }
                }
            }

            // Finished tasks are kept and awaited too, so a task that faulted earlier still makes
            // this await throw.
            await Task.WhenAll(runningTasks.Concat(finishedTasks));
            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Strings", "BackupSystemInventoryWizardEndAction_3"));
        }

        /// <summary>
        /// Maps the chosen product to its logo; any other value falls back to the generic backup
        /// image.
        /// </summary>
        private ImageSource GetImage(SupportedBackupProducts backupProduct)
        {
            switch (backupProduct)
            {
                case SupportedBackupProducts.Veeam:
                    return new BitmapImage(_imageService.Veeam);
                case SupportedBackupProducts.Symantec:
                    return new BitmapImage(_imageService.Symantec);
                case SupportedBackupProducts.Arcserve:
                    return new BitmapImage(_imageService.Arcserve);
                case SupportedBackupProducts.Acronis:
                    return new BitmapImage(_imageService.Acronis);
                default:
                    return new BitmapImage(_imageService.Backup);
            }
        }

        /// <summary>
        /// Returns null when no server is selected. Otherwise it also sets PageResult.Image to the
        /// product logo as a side effect; for example, three Veeam servers give the Veeam logo and
        /// a description formatted with 3.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (_backupInventoryInformation?.BackupServerToInventory == null || _backupInventoryInformation.BackupServerToInventory.Count == 0)
            {
                return null;
            }

            PageResult.Image = GetImage(_backupInventoryInformation.BackupProduct);

            var actionResult = new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = string.Format(BradefenLocalization.Instance.GetLocalizedString("Strings", "BackupSystemInventoryWizardEndAction_1"), _backupInventoryInformation.BackupServerToInventory.Count)
            };

            return actionResult;
        }

        /// <summary>
        /// Serializes the four state fields to JSON, domain login included, tagged with this
        /// action's type; SetData accepts the same shape.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.BackupSystemInventoryWizardEndAction,
                Newtonsoft.Json.JsonConvert.SerializeObject(new SerializableEndActionBackupSystem
                    { AdCredentials = _adDomainCredentials, BackupData = _backupInventoryInformation, Customer = _userSelectedCustomer, CustomerSiteI3D = _selectedCustomerSiteI3D }));
        }

        /// <summary>
        /// Replaces any state pushed by pages with the stored payload; call it before MainTask or
        /// GetTaskSummary.
        /// </summary>
        public void SetData(SerializableEndActionBackupSystem data)
        {
            _userSelectedCustomer = data.Customer;
            _backupInventoryInformation = data.BackupData;
            _adDomainCredentials = data.AdCredentials;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
