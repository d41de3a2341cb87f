/*
 * Runs an SNMP inventory as the last step of a variable wizard. Other wizard pages push the chosen
 * customer, site and SNMP range settings through OnOtherPagePushData, or SetData restores them
 * from a serialized end action. MainTask reads these fields directly, so they need to be filled
 * before it runs. MainTask expands the ranges into address and community pairs, gives each pair
 * its own sub-result and scans up to 20 devices at once through InventoryItem. InventoryItem reads
 * a device, saves its detail under the customer and site, and replaces its OID classes.
 * GetTaskSummary and ToSerializableEndAction expose the same stored state.
 */
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.SnmpInventory;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.SNMP.Contracts;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Inventory.Implementation.Services.SMNP;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.InventoryServices;
using DocuBoard.Inventory.Interfaces;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;
using TaldaLia.Bradefen.WebServices.Entities;

namespace DocuBoard.BL.VariableWizard.Actions.SnmpInventory
{
    public class SnmpInventoryWizardEndAction : VariableWizardEndAction
    {
        /// <summary>
        /// Supplies the SNMP icon used for the base action, for every device sub-result and for the
        /// summary.
        /// </summary>
        private readonly IImageService _imageService;

        /// <summary>
        /// Expands ranges into addresses and performs the per-device SNMP read; it is built here
        /// with its own InventoryLogger rather than taken from the injected browser.
        /// </summary>
        private readonly NetworkBrowserHelper _browserHelper;

        private IAssetManagementServerService _service;
        /// <summary>
        /// Saves SNMP details and OID class lists, and deletes a detail's existing OID classes
        /// before new ones are stored.
        /// </summary>
        private readonly IAssetManagementSnmpService _snmpService;

        /// <summary>
        /// The customer's I3D is stamped onto every saved detail, so a scan with no customer set
        /// fails inside InventoryItem.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;
        private SnmpInventoryWizardData _userSnmpInventoryConfiguration;
        /// <summary>
        /// Nullable and copied as is onto each saved detail.
        /// </summary>
        private int? _selectedCustomerSiteI3D;

        public SnmpInventoryWizardEndAction(IImageService imageService, INetworkBrowser browser, IAssetManagementServerService service, IAssetManagementSnmpService snmpService) 
            : base(new System.Windows.Media.Imaging.BitmapImage(imageService.SNMP), BradefenLocalization.Instance.GetLocalizedString(T.ITEMBETWEENASSETTINGSANDVARIABLEWIZARD, T.FOR_SNMP))
        {
            _browserHelper = new NetworkBrowserHelper(new InventoryLogger());
            _service = service;
            _snmpService = snmpService;
            _imageService = imageService;
        }

        /// <summary>
        /// Only two page data types are kept and anything else is ignored; a later push of the same
        /// type overwrites the earlier value.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected)
            {
                _userSelectedCustomer = inventoryWizardPageCustomerSelected.Customer;
                _selectedCustomerSiteI3D = inventoryWizardPageCustomerSelected.SiteI3D;
            }

            else if (wizardData is SnmpInventoryWizardData snmpInventoryWizardData)
            {
                _userSnmpInventoryConfiguration = snmpInventoryWizardData;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(T.SNMP_IMPORT_DETAILED_TASKS_PREPARATION_ADDRESSES_CALCULATE), null);
            var ipAddressesToInventory = new List<Tuple<System.Net.IPAddress, string>>();
            foreach (var range in _userSnmpInventoryConfiguration.SnmpRanges)
            {
                // The same exclusion list applies to every range, and the helper's result is used
                // directly without awaiting.
                var unfilteredAddresses = _browserHelper.GetIpAdddressesFromSpecifiedRangeSnmpAsync(range.RangeFrom, range.RangeTo, _userSnmpInventoryConfiguration.ExcludedIPs.Select(f => f.IPAddress).ToList());
                // Each address keeps the community string of the range it came from.
                ipAddressesToInventory.AddRange(unfilteredAddresses.Select(x => new Tuple<System.Net.IPAddress, string>(x, range.Community)));
            }

            // Tuple equality compares both items, so an address found by two overlapping ranges
            // with the same community is scanned once, but the same address under two different
            // communities is scanned twice.
            ipAddressesToInventory = ipAddressesToInventory.Distinct().ToList();

            var deviceResults = new List<VariableWizardTaskResult>();

            try
            {
                // One sub-result is created per address up front, so deviceResults[i] always
                // belongs to ipAddressesToInventory[i].
                deviceResults.AddRange(ipAddressesToInventory.Select(deviceToInventory => (VariableWizardTaskResult)mainTaskResult.CreateSubResult(deviceToInventory.Item1.ToString(), BradefenLocalization.Instance.GetLocalizedString(T.SNMP_IMPORTER_GENERAL_STATUS_INIT_ASSET, T.INITIALIZE_ASSET), true, _imageService.SNMP)));
                var runningTasks = new List<Task>();
                for (var i = 0; i < ipAddressesToInventory.Count; i++)
                {
                    // Copies the loop counter so each task keeps its own index instead of the
                    // value i has when the task runs.
                    var copiedI = i;
                    // After cancellation the loop keeps going only to mark each remaining address
                    // as aborted, without starting more scans.
                    if (token.IsCancellationRequested)
                    {
                        deviceResults[copiedI].CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.TASK_ABORTED, T.TASK_ABORTED__TEXT));
                    }
                    else
                    {
                        runningTasks.Add(Task.Run(async () =>
                        {
                            var i1 = copiedI;
                            var deviceResult = deviceResults[i1];
                            try
                            {
                                await InventoryItem(token, deviceResult, ipAddressesToInventory[i1].Item1, ipAddressesToInventory[i1].Item2);
                            }
                            catch (Exception ex)
                            {
                                // A failing device is logged and only its own sub-result is
                                // cancelled, so the other scans go on.
                                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                                deviceResult.CancelTask(ex.Message);
                            }
                        }));

                        // At most 20 scans run at once. The loop waits for the next one to end,
                        // then finished, cancelled or faulted tasks are dropped before starting
                        // another.
                        while (runningTasks.Count >= 20)
                        {
                            await Task.WhenAny(runningTasks);
                            runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted);
                        }
                    }
                }

                // Each device task ends its own sub-result when it throws. An exception reaching
                // the catch below marks the main result aborted.
                await Task.WhenAll(runningTasks);
                // Reached once every started task has ended, even if some devices were cancelled
                // or failed on their own.
                mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(T.VAR_WIZARD_PAGE_RESULT_FINISHED, T.FINISHED));
            }
            catch (Exception ex)
            {
                // Errors outside the device tasks end the whole run with the exception message.
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
                mainTaskResult.CancelTask(ex.Message);
            }
        }

        /// <summary>
        /// MainTask passes only the community string, so the domain, username and password defaults
        /// are what reach the SNMP read.
        /// </summary>
        private async Task InventoryItem(
            CancellationToken token,
            VariableWizardTaskResult deviceResult,
            System.Net.IPAddress address,
            string communityString = "public",
            string domain = "",
            string username = "",
            string password = "")
        {
            // Each device gets ten minutes. The scan call itself is given no token, so a timeout
            // only stops this method from waiting for it.
            var tokenSource = new CancellationTokenSource(TimeSpan.FromMinutes(10));
            var itemToken = tokenSource.Token;

            deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(T.SNMP_IMPORTER_GENERAL_STATUS_LOAD, T.LOAD), null);

            var snmpSearch = _browserHelper.InventorySnmpDeviceByIp(address, domain, username, password, communityString);
            // Waits for whichever comes first: the SNMP read, the ten-minute limit or the wizard's
            // cancellation.
            await Task.WhenAny(snmpSearch, itemToken.AsTask(), token.AsTask());

            // The timeout is checked before the wizard's cancellation, so if both fired the
            // timeout is logged.
            if (itemToken.IsCancellationRequested)
            {
                deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.TASK_ABORTED, T.TASK_ABORTED__TEXT));
                DocuBoardLogging.DocuBoardBllLogger.Info(string.Format(BradefenLocalization.Instance.GetLocalizedString(T.SNMP_IMPORTER_CONNECTION_TIMEOUT), address));
                return;
            }

            if (token.IsCancellationRequested)
            {
                deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.TASK_ABORTED, T.TASK_ABORTED__TEXT));
                return;
            }

            // A missing result, missing data or an error flag all cancel the device with the
            // result's message.
            if (snmpSearch.Result?.Data == null || snmpSearch.Result.IsError)
            {
                deviceResult.CancelTask(snmpSearch.Result?.Message);
                return;
            }

            // Progress rises through 70, 80 and 85 per cent as the save steps below complete.
            deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(T.VAR_WIZARD_PAGE_START_BACKGROUND_TASK_PROGRESS_MIDDLE, T.TEXT_PROGRESS_MIDDLE), 70);
            snmpSearch.Result.Data.CustomerI3D = _userSelectedCustomer.Customer.I3D;
            snmpSearch.Result.Data.CustomerSiteI3D = _selectedCustomerSiteI3D;
            // The stored record returned here provides the I3D that the OID classes are linked to.
            var serverStore = await _snmpService.SaveAssetManagementSnmpDetail(snmpSearch.Result.Data);
            if (serverStore.IsError)
            {
                deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.SERVER_COULDNT_SAVE_SNMP_DETAILS, T.COULDNT_SAVE) + serverStore.Message);
                return;
            }

            if (token.IsCancellationRequested)
            {
                deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.TASK_ABORTED, T.TASK_ABORTED__TEXT));
                return;
            }

            deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(T.SNMPCONTROLLER_SERVER_REMOVING_SNMP_CLASSES, T.REMOVING_SNMP_CLASSES), 80);
            // Old classes of the stored detail are removed first, so a repeated scan of a device
            // replaces its classes instead of adding to them.
            var checkResult = await _snmpService.DeleteAssetManagementSnmpOidClassFromSnmpDetailId(serverStore.Data.I3D);
            if (checkResult.IsError)
            {
                deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.SNMPCONTROLLER_SERVER_COULDNT_REMOVE_SNMP_CLASSES, T.COULDNT_SAVE_CLASSES) + checkResult.Message);
                return;
            }

            if (token.IsCancellationRequested)
            {
                deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.TASK_ABORTED, T.TASK_ABORTED__TEXT));
                return;
            }

            // Without a class list the device is still finished, with only its detail saved.
            if (snmpSearch.Result.Data.AssetManagementSnmpOidClasses != null)
            {
                deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(T.WIZARD_SNPM_INVENTORY_PROGRESS_MESSAGE_1_SAVING_CLASSES, T.SAVING_CLASSES), 85);
                // Null entries are dropped and the rest are saved in groups of 100, for example
                // 250 classes as calls of 100, 100 and 50. Cancellation between groups leaves the
                // groups already saved in place.
                foreach (var classes in snmpSearch.Result.Data.AssetManagementSnmpOidClasses.Where(x => x != null).Batch(100))
                {
                    if (token.IsCancellationRequested)
                    {
                        deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.TASK_ABORTED, T.TASK_ABORTED__TEXT));
                        return;
                    }

                    // Links every class in the group to the detail saved above.
                    classes.ForEach(x => x.SNMPDetailI3D = serverStore.Data.I3D);
                    var checkResult2 = await _snmpService.SaveAssetManagementSnmpOidClassList(classes.ToList());

                    if (checkResult2.IsError)
                    {
                        deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(T.SNMPCONTROLLER_SERVER_COULDNT_SAVE_CLASSES, T.COULDNT_SAVE) + checkResult2.Message);
                        return;
                    }
                }
            }

            deviceResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(T.WIZARD_SNPM_INVENTORY_PROGRESS_FINISHED, T.FINISHED));
        }

        /// <summary>
        /// With no configuration or no ranges there is nothing to summarise and null is returned.
        /// The description counts ranges, not addresses.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (_userSnmpInventoryConfiguration?.SnmpRanges == null || _userSnmpInventoryConfiguration.SnmpRanges.Count == 0)
            {
                return null;
            }

            var summary = new InventorySummary
            {
                Image = new System.Windows.Media.Imaging.BitmapImage(_imageService.SNMP),
                Name = PageResult.Module,
                Description = string.Format(BradefenLocalization.Instance.GetLocalizedString(T.SNMP_IMPORT_DETAILED_TASKS_SUMMARY, T.IPRANGE_BEING_SCANNED_COUNT), _userSnmpInventoryConfiguration.SnmpRanges?.Count)
            };

            return summary;
        }

        /// <summary>
        /// Serializes the three stored fields as JSON, tagged with this action's type, so SetData
        /// can later restore them.
        /// </summary>
        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.SnmpInventoryWizardEndAction, JsonConvert.SerializeObject(new SerializableEndActionSnmp
            {
                Data = _userSnmpInventoryConfiguration,
                Customer = _userSelectedCustomer,
                CustomerSiteI3D = _selectedCustomerSiteI3D
            }));
        }

        /// <summary>
        /// Restores the state that ToSerializableEndAction wrote, in place of the page pushes,
        /// before MainTask runs.
        /// </summary>
        public void SetData(SerializableEndActionSnmp data)
        {
            _userSelectedCustomer = data.Customer;
            _userSnmpInventoryConfiguration = data.Data;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
