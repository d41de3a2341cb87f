/*
 * Runs an inventory of chosen Mac devices and stores the results on the server for one customer
 * and site. The customer page and the Mac page fill the three state fields through
 * OnOtherPagePushData, or SetData restores them from a stored run. MainTask then reads them, scans
 * each device on a pooled task with at most 10 at once, and saves each scan under the chosen
 * customer and site. GetTaskSummary and ToSerializableEndAction report or persist the same three
 * fields.
 */
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.MacInventory;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.MacSystem;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.Localization;
using Zenvirix.MVVM.Util.Util.Extensions;
using TaldaLia.Bradefen.WebServices.Entities;

namespace DocuBoard.BL.VariableWizard.Actions.MacInventory
{
    /// <summary>
    /// One instance holds one customer selection and one device list; each push or SetData call
    /// replaces the earlier values.
    /// </summary>
    public class MacInventoryWizardEndAction : VariableWizardEndAction
    {
        private readonly IImageService _imageService;
        private readonly IMacBrowser _macBrowser;
        private readonly IAssetManagementServerService _serverService;

        /// <summary>
        /// Null until the Mac page pushes its data or SetData runs; MainTask dereferences it
        /// without a check.
        /// </summary>
        private MacInventoryWizardData _macInventoryInformations;
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// Optional site of the customer; null is passed on to the save call as it is.
        /// </summary>
        private int? _selectedCustomerSiteI3D;

        /// <summary>
        /// The base receives the Mac image and the localized label shown for this action.
        /// </summary>
        public MacInventoryWizardEndAction(IImageService imageService, IMacBrowser macBrowser, IAssetManagementServerService serverService) : base(new System.Windows.Media.Imaging.BitmapImage(imageService.Mac), BradefenLocalization.Instance.GetLocalizedString(T.VARWIZARD_INVENTORYCHOOSER_TEXT, T.FOR_MAC))
        {
            _imageService = imageService;
            _macBrowser = macBrowser;
            _serverService = serverService;
        }

        /// <summary>
        /// The customer page and the Mac page push their data here. Both must be set before
        /// MainTask runs.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Pushes of any other data type are ignored, and a later push of the same type
            // overwrites the earlier one.
            if (wizardData is InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected)
            {
                _userSelectedCustomer = inventoryWizardPageCustomerSelected.Customer;
                _selectedCustomerSiteI3D = inventoryWizardPageCustomerSelected.SiteI3D;
            }

            else if (wizardData is MacInventoryWizardData macInventoryWizardData)
            {
                _macInventoryInformations = macInventoryWizardData;
            }
        }

        /// <summary>
        /// Both the device list and the customer must be set by now, or this throws a
        /// NullReferenceException.
        /// </summary>
        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(T.SERVER_DECIVONS_WE_REMOVING_EXISTING_CLASS, T.TEXT_PROGRESS_MIDDLE), null);

            // Each device keeps its own alternative login, which is passed on as the machine's
            // user name and password.
            var devices = _macInventoryInformations.DevicesToInventory.Select(f => new ExternalSystemMachine
            {
                IpAddressOrHostname = f.HostnameOrIpAddress,
                Password = f.AlternativeLoginUserPassword,
                UserName = f.AlternativeLoginUser
            }).ToList();

            // Sub-results are built in the same order as devices, so deviceResults[i] always
            // belongs to devices[i].
            var deviceResults = devices.Select(x =>
                mainTaskResult.CreateSubResult(x.IpAddressOrHostname,
                    T.INITIALIZE_ASSET, false,
                    _imageService.Mac)).ToList();

            // Holds only tasks that may still be running; the throttling loop below prunes it.
            var runningTasks = new List<Task>();

            for (var i = 0; i < devices.Count; i++)
            {
                // Each lambda captures its own index, because the loop variable keeps changing
                // while the tasks run.
                var copiedI = i;
                // Cancellation stops at the first device not yet started and returns at once.
                // Tasks already running are not awaited, and the main result is not finished.
                if (token.IsCancellationRequested)
                {
                    deviceResults[copiedI].CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.TASK_ABORTED, T.TASK_ABORTED__TEXT));
                    return;
                }

                runningTasks.Add(Task.Run(async () =>
                {
                    // The main result and the wizard token are handed to the scan, which returns
                    // an error flag, a message and the data.
                    var macResult = await _macBrowser.GetMacMachineDetailAsync(mainTaskResult, devices[copiedI], token);

                    if (token.IsCancellationRequested)
                    {
                        deviceResults[copiedI].CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.TASK_ABORTED, T.TASK_ABORTED__TEXT));
                        return;
                    }

                    // A failed scan ends this device with the scan's own message, and nothing is
                    // saved.
                    if (macResult.IsError)
                    {
                        deviceResults[copiedI].CancelTask(macResult.Message);
                        return;
                    }

                    // Each entry supplies only a name for the messages. The save call below always
                    // receives the whole scan data, and every entry gives the same sub-result a
                    // new final state.
                    foreach (var element in macResult.Data.AssetManagementDeviceDTO)
                    {
                        // ShortName is preferred and LongName is used only when ShortName is null.
                        var deviceName = element.ShortName ?? element.LongName;
                        try
                        {
                            deviceResults[copiedI].UpdateWorkingMessage($"Inventarisierung von {deviceName} Wird in der Datenbank gespeichert", null);
                            // A null reply counts as a failure; the loop goes on to the next
                            // entry.
                            if (await _serverService.SaveAssetManagementWmiInformationAsync(macResult.Data, _userSelectedCustomer.Customer.I3D, _selectedCustomerSiteI3D, token) == null)
                            {
                                deviceResults[copiedI].CancelTask($"Es kam zu einem Fehler beim Hinzufügen von {deviceName}");
                                continue;
                            }
                            deviceResults[copiedI].FinishTask("Fertig");
                        }
                        catch (Exception e)
                        {
                            // The exception message is appended directly to the error text, with
                            // no separator.
                            DocuBoardLogging.DocuBoardUiLogger.Error("Fehler beim Serverstore von MAC Results", e);
                            deviceResults[copiedI].CancelTask($"Es kam zu einem Fehler beim Hinzufügen von {deviceName}" + e.Message);
                        }
                    }
                }));

                // At most 10 Mac scans run at once. The loop waits for the next one to end, then
                // finished tasks are dropped.
                while (runningTasks.Count >= 10)
                {
                    await Task.WhenAny(runningTasks);
                    // WhenAny does not rethrow, so faulted tasks are removed here like finished
                    // ones. For example, with 25 devices the loop first blocks when the tenth task
                    // is added.
                    runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted);
                }
            }

            // An exception from the scan call is not caught inside the task. It surfaces here and
            // leaves MainTask before FinishTask runs.
            await Task.WhenAll(runningTasks);
            mainTaskResult.FinishTask("Fertig");
        }

        /// <summary>
        /// Reads only the pushed device list, so it can be called before MainTask.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            // Returns null when no devices were chosen.
            if (_macInventoryInformations?.DevicesToInventory == null || _macInventoryInformations.DevicesToInventory.Count == 0)
            {
                return null;
            }

             // The description is built from a format string that receives the number of chosen
             // devices.
             var summary = new InventorySummary { Name = PageResult.Module, Image = PageResult.Image, Description = string.Format(T.MACS_WILL_BE_SCANNED_COUNT, _macInventoryInformations.DevicesToInventory.Count) };
             return summary;
        }

        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            // The action type tag tells the reader which class to rebuild. The JSON holds the
            // device list, the customer and the site, which SetData expects back.
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.MacInventoryWizardEndAction, JsonConvert.SerializeObject(new SerializableEndActionMac
            {
                Data = _macInventoryInformations,
                Customer = _userSelectedCustomer,
                CustomerSiteI3D = _selectedCustomerSiteI3D
            }));
        }

        /// <summary>
        /// Restores the state written by ToSerializableEndAction, for a stored run.
        /// </summary>
        public void SetData(SerializableEndActionMac data)
        {
            // Replaces all three fields at once with no null checks, so MainTask needs a stored
            // run that holds both devices and a customer.
            _userSelectedCustomer = data.Customer;
            _macInventoryInformations = data.Data;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
