/*
 * Inventories Linux machines for the customer chosen in the wizard. The device list and the
 * customer arrive through OnOtherPagePushData or SetData. MainTask then starts one background task
 * per device, with at most ten at once. Each task fetches the machine's details through the Linux
 * service and saves them, with the customer and site, through the asset management server service.
 * Every device reports on its own sub result, and the main result is finished after all started
 * tasks are done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Linux;
using DocuBoard.Logging;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.LinuxSystem;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.Linux
{
    public class LinuxInventoryWizardEndAction : VariableWizardEndAction
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly ILinuxBrowser _linuxService;
        private LinuxInventoryWizardData _linuxInventoryInformation;
        private CustomerWithOrder _userSelectedCustomer;
        private int? _selectedCustomerSiteI3D;

        /// <summary>
        /// Passes the Linux image and the localized name and description to the base end action.
        /// </summary>
        public LinuxInventoryWizardEndAction(IImageService imageService, ILinuxBrowser linuxService,
            IAssetManagementServerService assetManagementServerService) : base(new BitmapImage(imageService.Linux),
            BradefenLocalization.Instance.GetLocalizedString(nameof(InventoryLinuxNmapName),
                nameof(InventoryLinuxNmapNameDescription)))
        {
            _linuxService = linuxService;
            _assetManagementServerService = assetManagementServerService;
        }

        /// <summary>
        /// Keeps either the device list or the customer and site, depending on the pushed data's
        /// type. Other types are ignored, and a repeat push replaces the earlier value.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is LinuxInventoryWizardData linuxPageData)
            {
                _linuxInventoryInformation = linuxPageData;
            }
            else if (wizardData is InventoryWizardPageCustomerSelected customerPageData)
            {
                _userSelectedCustomer = customerPageData.Customer;
                _selectedCustomerSiteI3D = customerPageData.SiteI3D;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(
                BradefenLocalization.Instance.GetLocalizedString(nameof(InventoryScanLinuxMachines),
                    nameof(InventoryScanLinuxMachinesDescription)));

            // Sub results are built in device order, so deviceResults[i] belongs to
            // DevicesToInventory[i]. All of them show as pending before the first task starts.
            List<VariableWizardTaskResult> deviceResults = _linuxInventoryInformation.DevicesToInventory
                .Select(x => (VariableWizardTaskResult)mainTaskResult.CreateSubResult(x.IpAddressOrHostname,
                    BradefenLocalization.Instance.GetLocalizedString(nameof(Pending),
                        nameof(InventoryScanLinuxMachineWaitShort)))).ToList();

            List<Task> runningTasks = new List<Task>();
            List<Task> faultedTasks = new List<Task>();

            for (int i = 0; i < _linuxInventoryInformation.DevicesToInventory.Count; i++)
            {
                // The device and its result are read here, outside the lambda, so each task keeps
                // its own pair.
                int taskCount = i;
                ExternalSystemMachine device = _linuxInventoryInformation.DevicesToInventory[taskCount];
                VariableWizardTaskResult deviceResult = deviceResults[taskCount];

                // Once cancellation is requested, each remaining device is marked cancelled in
                // turn and none of them starts. The loop then falls through to wait for tasks that
                // are already running.
                if (token.IsCancellationRequested)
                {
                    deviceResult.CancelTask("TODO LOCALIZATION");
                    continue;
                }

                runningTasks.Add(Task.Run(async () =>
                {
                    deviceResult.UpdateWorkingMessage("Ermittle LinuxGeräte-Informationen");
                    // The device is passed to the service exactly as stored in the wizard data,
                    // and no separate login is applied here.
                    var detailsResult =
                        await _linuxService.GetLinuxMachineDetails(deviceResult.UpdateWorkingMessageFromIResult(),
                            device, token);

                    // Item1 carries the outcome. On error, the device ends cancelled with the
                    // service's message and nothing is saved.
                    if (detailsResult.Item1.IsError)
                    {
                        deviceResult.CancelTask(detailsResult.Item1.Message);
                        return;
                    }

                    // Cancellation during the fetch also skips saving.
                    if (token.IsCancellationRequested)
                    {
                        deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(nameof(Canceled),
                            nameof(CanceledTooltip)));
                        return;
                    }

                    // Only the first device entry is used to name the device. The entry may be
                    // missing, which is why the null checks follow.
                    var deviceInformation = detailsResult.Item1.Data.AssetManagementDeviceDTO?.FirstOrDefault();
                    // The name used in messages falls back from ShortName to LongName to the
                    // entered address. With no ShortName and a LongName of "srv01" it is "srv01".
                    // With no device entry at all it is the host or IP that was entered.
                    string deviceName = deviceInformation?.ShortName ?? deviceInformation?.LongName ?? device.IpAddressOrHostname;
                    // Save errors are caught and logged here so this device ends as cancelled.
                    // Otherwise its task would fault and the final WhenAll would throw. A save the
                    // web service refuses gives no device back and ends this device as cancelled too.
                    try
                    {
                        deviceResult.UpdateWorkingMessage("Speichere LinuxGeräte-Informationen von " + deviceName + "...");
                        // This needs the customer page's data. If the customer is null, the
                        // exception is thrown inside the try and handled like a save error.
                        if (await _assetManagementServerService.SaveAssetManagementWmiInformationAsync(detailsResult.Item1.Data, _userSelectedCustomer.Customer.I3D, _selectedCustomerSiteI3D, token) == null)
                        {
                            deviceResult.CancelTask($"Fehler beim speichern der Gerätedaten {deviceName}");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        DocuBoardLogging.DocuBoardUiLogger.Error("Error on saving device information", ex);
                        deviceResult.CancelTask($"Fehler beim speichern der Gerätedaten {deviceName}");
                        return;
                    }

                    deviceResult.FinishTask(nameof(OkTooltip));
                }));

                // Throttle: once ten tasks are held, the loop waits for another to end, then
                // finished ones are dropped (faulted ones are kept aside for the final wait) before
                // the next device starts. With 25 devices, at most ten run at once.
                while (runningTasks.Count() >= 10)
                {
                    // This returns when one held task ends. The status filters then clear every
                    // task that has finished by that time.
                    await Task.WhenAny(runningTasks);
                    faultedTasks.AddRange(runningTasks.Where(x => x.Status == TaskStatus.Faulted));
                    // Faulted tasks leave runningTasks but remain in faultedTasks. A task can only
                    // fault here through the fetch, because the fetch sits outside the try.
                    runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion ||
                                                  x.Status == TaskStatus.Canceled || faultedTasks.Contains(x));
                }
            }

            // Waiting on the faulted tasks lets their exception propagate from MainTask, and then
            // the main result is not finished.
            await Task.WhenAll(runningTasks.Concat(faultedTasks));
            mainTaskResult.FinishTask(nameof(OkTooltip));
        }

        public override InventorySummary GetTaskSummary()
        {
            // There is no summary without devices, including before the Linux page has pushed
            // data.
            if (_linuxInventoryInformation?.DevicesToInventory == null ||
                _linuxInventoryInformation.DevicesToInventory.Count == 0)
            {
                return null;
            }

            // The device count is formatted into the localized text as argument {0}.
            InventorySummary inventorySummary = new InventorySummary
            {
                Name = PageResult.Module, Image = PageResult.Image,
                Description = string.Format(BradefenLocalization.Instance.GetLocalizedString(nameof(InventoryLinuxNmapNameSummary),
                    "{0} Linux-Systeme werden inventarisiert."), _linuxInventoryInformation.DevicesToInventory.Count)
            };

            return inventorySummary;
        }

        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            // Only the device list and the customer data are stored, because this action keeps no
            // separate login.
            SerializableEndActionLinux data = new SerializableEndActionLinux
            {
                Data = _linuxInventoryInformation,
                Customer = _userSelectedCustomer,
                CustomerSiteI3D = _selectedCustomerSiteI3D
            };
            string jsonData = JsonConvert.SerializeObject(data);
            return new Tuple<SerializableEndActionType, string>(
                SerializableEndActionType.LinuxInventoryWizardEndAction, jsonData);
        }

        /// <summary>
        /// Restores what ToSerializableEndAction wrote, leaving the action ready for MainTask
        /// without any page pushes.
        /// </summary>
        public void SetData(SerializableEndActionLinux data)
        {
            _userSelectedCustomer = data.Customer;
            _linuxInventoryInformation = data.Data;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
