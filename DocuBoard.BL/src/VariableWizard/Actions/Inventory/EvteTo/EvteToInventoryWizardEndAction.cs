/*
 * Runs an inventory scan of the devices chosen in earlier wizard pages and stores what it finds
 * for the selected customer and site. Wizard pages push their data through OnOtherPagePushData, or
 * SetData restores it from the JSON that ToSerializableEndAction writes. Either must happen before
 * MainTask runs. MainTask works through each device: it chooses login credentials, then calls
 * InventoryItem. InventoryItem fetches the device's hosts and saves each level of host, machine,
 * snapshot, hardware and hardware device in turn, passing each saved parent's I3D down to its
 * children. Progress and errors are reported through a tree of task results: main, then device,
 * host and machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.EvteTo;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Contracts.EvteTo.Contracts;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using Newtonsoft.Json;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.EvteTo
{
    /// <summary>
    /// This is the final wizard step. It scans EvteTo hosts through their management server and
    /// saves hosts, machines, snapshots, hardware and devices for the selected customer and site.
    /// </summary>
    public class EvteToInventoryWizardEndAction : VariableWizardEndAction
    {
        /// <summary>
        /// Provides the EvteTo image for the wizard page and for every device sub-result.
        /// </summary>
        private readonly IImageService _imageService;
        /// <summary>
        /// Persists hosts, machines, snapshots, hardware and devices, and deletes machines that are
        /// no longer reported.
        /// </summary>
        private readonly IAssetManagementVmServerService _vmServerService;
        /// <summary>
        /// Holds the device list that MainTask loops over; GetTaskSummary treats a null or empty
        /// list as nothing to do.
        /// </summary>
        private EvteToInventoryWizardData _evteToInventoryInformation;
        /// <summary>
        /// Fallback domain login, used for any device without its own alternative user.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        /// <summary>
        /// Customer whose I3D is stamped on every saved host.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// Optional site id, copied as-is onto each host.
        /// </summary>
        private int? _selectedCustomerSiteI3D;

        /// <summary>
        /// Passes the EvteTo image and the localized module title to the base wizard action.
        /// </summary>
        public EvteToInventoryWizardEndAction(IImageService imageService, IAssetManagementVmServerService vmServerService)
            : base(new BitmapImage(imageService.EvteTo),
                BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_MODULE_EVTETO_INVENTORY"))
        {
            _imageService = imageService;
            _vmServerService = vmServerService;
        }

        #region READ DATA FROM PRECEEDING PAGE

        /// <summary>
        /// Receives data pushed from earlier wizard pages, picking the field to fill by the data's
        /// runtime type; any other type is ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            switch (wizardData)
            {
                // A later push of the same type replaces the earlier value.
                case EvteToInventoryWizardData evteToInventoryInformation:
                    _evteToInventoryInformation = evteToInventoryInformation;
                    return;
                case InventoryWizardPageDomainLoginSelected inventoryWizardPageAdministratorLoginSelected:
                    _adDomainCredentials = inventoryWizardPageAdministratorLoginSelected;
                    return;
                // The customer page sets both the customer and the site.
                case InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected:
                    _userSelectedCustomer = inventoryWizardPageCustomerSelected.Customer;
                    _selectedCustomerSiteI3D = inventoryWizardPageCustomerSelected.SiteI3D;
                    break;
                //Do Nothing
            }
        }

        #endregion

        #region INVENTORY SERVICE LOGIC

        /// <summary>
        /// Creates one sub-result per device before any work starts, so the whole list is visible
        /// at once. It then handles devices one after another in list order and finishes the main
        /// result once the loop ends.
        /// </summary>
        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_INFO_INVENTORY_STARTING"));
            List<VariableWizardTaskResult> deviceResults = new List<VariableWizardTaskResult>();
            for (int i = 0; i < _evteToInventoryInformation.DevicesToInventory.Count; i++)
            {
                var device = _evteToInventoryInformation.DevicesToInventory[i];
                deviceResults.Add((VariableWizardTaskResult)mainTaskResult.CreateSubResult(device.HostnameOrIpAddress,
                    BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_MODULE_SCAN_DEVICE"), true,
                    _imageService.EvteTo));
            }

            //Index Loop needed because we need to add to the task at runtime in loop. This is buggy when a concurrecny modifier (like a foreach) is present
            int index = 0;
            while (index < _evteToInventoryInformation.DevicesToInventory.Count)
            {
                // The same index selects both the device and its pre-built sub-result, so the two
                // lists stay paired.
                int currentTask = index;
                var deviceResult = deviceResults[currentTask];

                // After cancellation the loop keeps going and cancels each remaining device
                // result, so none is left unfinished.
                if (token.IsCancellationRequested)
                {
                    deviceResult.CancelTask(
                        BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_INFO_INVENTORY_ABORTED"));
                    index++;
                    continue;
                }

                var evteToServer = _evteToInventoryInformation.DevicesToInventory[currentTask];
                string username, password;
                // A per-device alternative user takes precedence over the shared domain login, and
                // its password is used with it.
                if (!string.IsNullOrWhiteSpace(evteToServer.AlternativeLoginUser))
                {
                    username = evteToServer.AlternativeLoginUser;
                    password = evteToServer.AlternativeLoginUserPassword;
                }
                else
                {
                    // The domain and user are joined as Domain\Username, e.g. domain CORP and user
                    // admin give CORP\admin. With no domain the username stays empty and the
                    // device is cancelled below.
                    username = _adDomainCredentials?.Domain;
                    if (!string.IsNullOrWhiteSpace(username))
                    {
                        username += @"\" + _adDomainCredentials?.Username;
                    }

                    password = _adDomainCredentials?.Password;
                }

                // Only the username is checked; an empty password is still sent.
                if (string.IsNullOrWhiteSpace(username))
                {
                    deviceResult.CancelTask(
                        BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_ERROR_LOGIN_CREDENTIALS_INCOMPLETE"));
                    index++;
                    continue;
                }

                // An exception thrown for one device cancels only that device's result, and the
                // loop moves on to the next device.
                try
                {
                    await InventoryItem(token, deviceResult, evteToServer, username, password);
                }
                catch (Exception ex)
                {
                    deviceResult.CancelTask(ex.Message);
                }

                index++;
            }

            mainTaskResult.FinishTask(
                BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_INFO_INVENTORY_FINISHED"));
        }

        /// <summary>
        /// Fetches all hosts the device reports and saves each one. Each machine is saved with its
        /// host's new I3D, and each machine's snapshots and hardware with the machine's I3D. After
        /// saving a host's machines it deletes stored machines of that host whose identifier was
        /// not reported in this run.
        /// </summary>
        private async Task InventoryItem(CancellationToken token, VariableWizardTaskResult deviceResult,
            DeviceConnectionInformation evteToServer, string username, string password)
        {
            // The fetch service is resolved from the IoC container on each call instead of being
            // injected through the constructor.
            var _vmServerUtilService = IoC.Get<IVMWareService>();
            Common.Helper.Result<List<AssetManagementVMHostDTO>> vmHosts =
                await _vmServerUtilService.GetVMMachineDetailsByVCenterAsync(
                    evteToServer.HostnameOrIpAddress,
                    username,
                    password,
                    deviceResult.UpdateWorkingMessageFromIResult(),
                    token);
            // If fetching fails, the whole device is cancelled with the service message and
            // nothing is saved.
            if (vmHosts.IsError)
            {
                deviceResult.CancelTask(vmHosts.Message);
                return;
            }

            // One sub-result per host, built in the same order as vmHosts.Data.
            var vmHostResults = vmHosts.Data.Select(x => (IVariableWizardTaskResult)deviceResult.CreateSubResult(x.HostName,
                    BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_MODULE_SCAN_DEVICE")))
                .ToList();
            foreach (AssetManagementVMHostDTO vmHost in vmHosts.Data)
            {
                // IndexOf gives the host's position in the list, which picks its matching
                // sub-result.
                var hostResult = vmHostResults[vmHosts.Data.IndexOf(vmHost)];

                // add inventory specific info
                vmHost.CustomerI3D = _userSelectedCustomer.Customer.I3D;
                // Customer and site are set on every host before the cancellation check, so even
                // skipped hosts carry them.
                vmHost.CustomerSiteI3D = _selectedCustomerSiteI3D;

                // save to DB
                if (token.IsCancellationRequested)
                {
                    hostResult.CancelTask(
                        BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_INFO_INVENTORY_ABORTED"));
                    continue;
                }

                hostResult.UpdateWorkingMessage(
                    BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_ASSETMANAGEMENT_SAVE_HOST_TO_DB"));
                // A failed host save cancels only this host, and none of its machines are saved.
                Result<AssetManagementVMHostDTO> hostSaveResult = await _vmServerService.SaveAssetManagementVmHost(vmHost);
                if (hostSaveResult.IsError)
                {
                    hostResult.CancelTask(hostSaveResult.Message);
                    continue;
                }


                // The I3D returned by the save becomes the parent key for this host's machines and
                // for the delete request below.
                vmHost.I3D = hostSaveResult.Data.I3D;

                // Machine sub-results are created in list order and matched again by IndexOf in
                // the loop below.
                var vmMachineResults = vmHost.AssetManagementVMMachineList.Select(x => (IVariableWizardTaskResult)hostResult.CreateSubResult(x.VMName,
                    BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_MODULE_CREATE_VMMACHINE"))).ToList();
                hostResult.UpdateWorkingMessage(
                    BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_MODULE_CREATE_VMMACHINE"));
                foreach (var vmMachine in vmHost.AssetManagementVMMachineList)
                {
                    var vmMachineResult =
                        vmMachineResults[vmHost.AssetManagementVMMachineList.IndexOf(vmMachine)];
                    vmMachine.VirtualMachineHostI3D = vmHost.I3D;

                    vmMachineResult.UpdateWorkingMessage(
                        BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_INFO_VM_MACHINE_TO_DB"));
                    Result<AssetManagementVMMachineDTO> vmMachineSaveResult =
                        await _vmServerService.SaveAssetManagementVmMachine(vmMachine);
                    // Progress moves to 10 percent after the machine save, 50 after snapshots,
                    // then the result is finished.
                    vmMachineResult.UpdateProgressInPercent(10);
                    // A failed machine save is only logged, and the loop goes on to the next
                    // machine. Its snapshots and hardware are skipped because they need the
                    // machine's I3D.
                    if (vmMachineSaveResult.IsError)
                    {
                        DocuBoardLogging.DocuBoardDalLogger.Error(
                            BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_ASSETMANAGEMENT_SAVE_VM_MACHINE_TO_DB_FAILED") +
                            vmMachine?.VMName + ": " + vmMachineSaveResult.Message);
                        continue;
                    }

                    vmMachine.I3D = vmMachineSaveResult.Data.I3D;

                    // Save Snapshots
                    await Task.WhenAll(vmMachine.AssetManagementVMSnapshotList.Select(s =>
                    {
                        // Each snapshot gets the saved machine's I3D before it is saved. All
                        // snapshot saves run at once and are awaited together.
                        s.VirtualMachineI3D = vmMachine.I3D;
                        return _vmServerService.SaveAssetManagementVmSnapshot(s);
                    }));
                    vmMachineResult.UpdateProgressInPercent(50);

                    // Save Hardware
                    foreach (var vmHardware in vmMachine.AssetManagementVMHardwareList)
                    {
                        vmHardware.VirtualMachineI3D = vmMachine.I3D;
                        // Hardware items are saved one at a time, because each one's new I3D is
                        // needed before its devices can be saved.
                        var hardwareResult = await _vmServerService.SaveAssetManagementVmHardware(vmHardware);
                        if (hardwareResult.IsError)
                        {
                            DocuBoardLogging.DocuBoardDalLogger.Error(
                                BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_ASSETMANAGEMENT_SAVE_HARDWARE_FAILED") +
                                ": " + hardwareResult.Message);
                            // A failed hardware save is logged and its devices are skipped.
                            continue;
                        }

                        vmHardware.I3D = hardwareResult.Data.I3D;
                        //Save Devices
                        await Task.WhenAll(vmHardware.AssetManagementVMHardwareDeviceList.Select(s =>
                        {
                            // Devices of one hardware item are saved at the same time, all with
                            // that item's I3D.
                            s.VirtualMachineHardwareI3D = vmHardware.I3D;
                            return _vmServerService.SaveAssetManagementVmHardwareDevice(s);
                        }));
                    }


                    // Reached for every machine whose own save succeeded, whatever happened to its
                    // snapshots and hardware.
                    vmMachineResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_INFO_OK"));
                }
                
                // Sends the identifiers of every machine reported in this run, including any whose
                // save failed. The server removes other stored machines of this host.
                Result deleteVmMachinesWhichAreNotIdentifiedAnymore = await _vmServerService.DeleteVmMachinesWhereIdentifierNotInPassedList(
                    new DeleteVMMachinesWhereIdentifierNotInPassedListRequest
                    {
                        VmHostI3D = vmHost.I3D,
                        VmMachineIdentifierList = vmHost.AssetManagementVMMachineList.Select(x => x.Identifier).ToList()
                    });

                // A failed delete cancels the host result even though its machines were already
                // saved.
                if (deleteVmMachinesWhichAreNotIdentifiedAnymore.IsError)
                {
                    hostResult.CancelTask(
                        BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_ASSETMANAGEMENT_DELETE_VIRTUALMACHINE_FROM_DB_FAILED") +
                        ": " + deleteVmMachinesWhichAreNotIdentifiedAnymore.Message);
                }
                else
                {
                    hostResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_INFO_OK"));
                }
            }

            // The device result is finished as OK whatever the individual host results were.
            deviceResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_INFO_OK"));
        }
        #endregion

        #region TASK SUMMARY AND SERIALIZATION

        /// <summary>
        /// Builds the line shown on the wizard summary page for this action.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            #region Validate User Input

            // Null means this action has no devices and so nothing to summarize.
            if (_evteToInventoryInformation?.DevicesToInventory == null ||
                _evteToInventoryInformation.DevicesToInventory.Count == 0) return null;

            #endregion

            // The localized format text is filled with the device count, e.g. 3 devices gives {0}
            // replaced by 3.
            InventorySummary result = new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = string.Format(BradefenLocalization.Instance.GetLocalizedString("DOCUBOARD_MODULE_SCAN_DEVICE"),
                    _evteToInventoryInformation.DevicesToInventory.Count)
            };
            return result;
        }

        /// <summary>
        /// Writes the credentials, device data, customer and site as one JSON object, tagged with
        /// this action's type so it can be restored later.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.EvteToInventoryWizardEndAction,
                JsonConvert.SerializeObject(new SerializableEndActionEvteTo
                {
                    AdCredentials = _adDomainCredentials,
                    Data = _evteToInventoryInformation,
                    Customer = _userSelectedCustomer,
                    CustomerSiteI3D = _selectedCustomerSiteI3D
                }));
        }

        /// <summary>
        /// Restores the state written by ToSerializableEndAction, in place of the data that wizard
        /// pages would otherwise push in.
        /// </summary>
        public void SetData(SerializableEndActionEvteTo data)
        {
            _userSelectedCustomer = data.Customer;
            _evteToInventoryInformation = data.Data;
            _adDomainCredentials = data.AdCredentials;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }

        #endregion
    }
}
