/*
 * Inventories IIS servers for the customer chosen in the wizard. Other wizard pages push the
 * device list, the domain login and the customer through OnOtherPagePushData, and MainTask later
 * reads these fields. MainTask starts one background task per device, with at most ten running at
 * a time. Each task fetches the server details using the effective login, saves the server, and
 * then saves its MIME map settings and websites under the saved server's I3D. Each device reports
 * progress and errors on its own sub result. ToSerializableEndAction and SetData write and restore
 * the same four fields as JSON.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.IIS;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.IIS.Contracts;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.IIS
{
    public class IISInventoryWizardEndAction : VariableWizardEndAction
    {
        private readonly IIISService _iisService;
        private readonly IAssetManagementIisServerService _assetManagementIIsServerService;
        private IISInventoryWizardData _iisInventoryInformation;
        /// <summary>
        /// This field is optional. When it is null and a device has no alternative login of its
        /// own, that device is queried with a null domain, user and password.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// This value may be null. It is copied unchanged onto every saved server as
        /// CustomerSiteI3D.
        /// </summary>
        private int? _selectedCustomerSiteI3D;

        /// <summary>
        /// Hands the IIS image and the localized name and description to the base end action. The
        /// two services are kept for MainTask.
        /// </summary>
        public IISInventoryWizardEndAction(IImageService imageService, IIISService iisService,
            IAssetManagementIisServerService assetManagementIIsServerService)
            : base(new BitmapImage(imageService.IIS),
                BradefenLocalization.Instance.GetLocalizedString(nameof(InventoryIisServerName),
                    nameof(InventoryIisServerDescription)))
        {
            _iisService = iisService;
            _assetManagementIIsServerService = assetManagementIIsServerService;
        }

        /// <summary>
        /// Stores data pushed by other wizard pages, chosen by its runtime type. A later push of
        /// the same type replaces the earlier one, and any other type is ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is IISInventoryWizardData iisData)
            {
                _iisInventoryInformation = iisData;
            }
            else if (wizardData is InventoryWizardPageDomainLoginSelected adCredentials)
            {
                _adDomainCredentials = adCredentials;
            }
            else if (wizardData is InventoryWizardPageCustomerSelected customerSelectedPageData)
            {
                _userSelectedCustomer = customerSelectedPageData.Customer;
                _selectedCustomerSiteI3D = customerSelectedPageData.SiteI3D;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(
                BradefenLocalization.Instance.GetLocalizedString(nameof(InventoryScanWindowsMachines),
                    nameof(InventoryScanWindowsMachinesDescription)));

            // All sub results are created before any work starts, so every device shows as pending
            // first and deviceResults[i] belongs to DevicesToInventory[i].
            List<VariableWizardTaskResult> deviceResults = new List<VariableWizardTaskResult>();

            foreach (DeviceConnectionInformation device in _iisInventoryInformation.DevicesToInventory)
            {
                deviceResults.Add((VariableWizardTaskResult)mainTaskResult.CreateSubResult(
                    device.HostnameOrIpAddress, BradefenLocalization.Instance.GetLocalizedString(nameof(Pending),
                        nameof(InventorySqlServerPendingTooltip))));
            }

            List<Task> runningTasks = new List<Task>();
            List<Task> faultedTasks = new List<Task>();

            for (int i = 0; i < _iisInventoryInformation.DevicesToInventory.Count; i++)
            {
                // This copy of the loop counter gives each lambda its own index instead of
                // whatever value i holds when the task runs.
                int index = i;
                // Cancellation is checked before each device starts. Only this device is marked
                // cancelled, and MainTask returns without waiting on tasks already started and
                // without finishing the main result.
                if (token.IsCancellationRequested)
                {
                    deviceResults[index].CancelTask(BradefenLocalization.Instance.GetLocalizedString(
                        nameof(Canceled), nameof(CanceledTooltip)));
                    return;
                }

                runningTasks.Add(Task.Run(async () =>
                {
                    DeviceConnectionInformation device = _iisInventoryInformation.DevicesToInventory[index];
                    VariableWizardTaskResult deviceResult = deviceResults[index];

                    // The starting credentials come from the domain login page. All three stay
                    // null if that page pushed no data.
                    string loginDomain = _adDomainCredentials?.Domain;
                    string loginUsername = _adDomainCredentials?.Username;
                    string loginPassword = _adDomainCredentials?.Password;
                    // A device-specific login overrides them. With "CORP\admin" the domain becomes
                    // "CORP" and the user "admin". With "admin" alone only the user changes and
                    // the page's domain is kept. In both cases the password is taken from the
                    // device.
                    if (!string.IsNullOrWhiteSpace(device.AlternativeLoginUser))
                    {
                        if (device.AlternativeLoginUser.Contains(@"\"))
                        {
                            // With more than one backslash, the first part becomes the domain and
                            // the last part the user, so "A\B\C" gives "A" and "C".
                            loginDomain = device.AlternativeLoginUser.Split('\\').First();
                            loginUsername = device.AlternativeLoginUser.Split('\\').Last();
                        }
                        else
                        {
                            loginUsername = device.AlternativeLoginUser;
                        }

                        loginPassword = device.AlternativeLoginUserPassword;
                    }

                    ExternalSystemMachine currentDevice = new ExternalSystemMachine
                    {
                        Domain = loginDomain, IpAddressOrHostname = device.HostnameOrIpAddress, Password = loginPassword,
                        UserName = loginUsername
                    };
                    deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(
                        nameof(InventoryAssetIisServerGathering),
                        nameof(InventoryAssetIisServerGatheringTooltip)));
                    // The service takes a list, but here it holds only this machine, and every
                    // returned result is handled below. The service's progress messages go to this
                    // device's result.
                    var detailsResults =
                        await _iisService.FetchIISServerDetailAsync(
                            new List<ExternalSystemMachine>() { currentDevice },
                            deviceResult.UpdateWorkingMessageFromIResult(), token);

                    // If cancellation arrives during the fetch, nothing is saved for this device.
                    // The task still returns normally, so the throttle sees it as RanToCompletion.
                    if (token.IsCancellationRequested)
                    {
                        deviceResults[index].CancelTask(BradefenLocalization.Instance.GetLocalizedString(
                            nameof(Canceled), nameof(CanceledTooltip)));
                        return;
                    }

                    deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(
                        nameof(InventoryAssetIisServerSaving), nameof(InventoryAssetIisServerSavingTooltip)));

                    foreach (var detailsResult in detailsResults)
                    {
                        // A failed fetch result is recorded on the device, and the loop moves on
                        // to the next result.
                        if (detailsResult.IsError)
                        {
                            deviceResult.AddErrorMessage(detailsResult.Message);
                        }
                        else
                        {
                            var server = detailsResult.Data;
                            // This line needs the customer page to have pushed data. Otherwise
                            // _userSelectedCustomer is null here and the task faults.
                            server.CustomerI3D = _userSelectedCustomer.Customer.I3D;
                            server.CustomerSiteI3D = _selectedCustomerSiteI3D;
                            var savedServer =
                                await _assetManagementIIsServerService.SaveAssetManagementIisServer(server);
                            // When the server save fails, its MIME maps and websites are skipped
                            // because they need the saved server's I3D.
                            if (savedServer.IsError)
                            {
                                deviceResult.AddErrorMessage(savedServer.Message);
                                continue;
                            }

                            foreach (var mimeMap in server.AssetManagementIISMimeMapSettingList)
                            {
                                // Child records link to the server through the I3D that its save
                                // returned, so they can only be saved after the server.
                                mimeMap.IISServerI3D = savedServer.Data.I3D;
                                await _assetManagementIIsServerService.SaveAssetManagementIisMimeMapSetting(mimeMap);
                            }

                            foreach (var website in server.AssetManagementIISWebsiteList)
                            {
                                website.IISServerI3D = savedServer.Data.I3D;
                                await _assetManagementIIsServerService.SaveAssetManagementIisWebsite(website);
                            }
                        }
                    }

                    // This is reached whether or not error messages were added above.
                    deviceResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(nameof(Ok),
                        nameof(OkTooltip)));
                }));

                // Throttle: once ten tasks are held, the loop waits for another to end, then
                // finished ones are removed (faulted ones are kept aside for the final wait). With
                // 25 machines, no more than ten fetch at once.
                while (runningTasks.Count() >= 10)
                {
                    // This wakes when any held task ends. The status checks below then sort every
                    // task that has finished by that time, not only the one that woke it.
                    await Task.WhenAny(runningTasks);
                    faultedTasks.AddRange(runningTasks.Where(x => x.Status == TaskStatus.Faulted));
                    // Canceled status arises only when a lambda ends with an
                    // OperationCanceledException, for example from a service call honouring the
                    // token. The early returns above finish as RanToCompletion.
                    runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion ||
                                                  x.Status == TaskStatus.Canceled || faultedTasks.Contains(x));
                }
            }

            // Awaiting the faulted tasks here lets their exception surface from MainTask, and in
            // that case the main result is not finished below.
            await Task.WhenAll(runningTasks.Concat(faultedTasks));

            mainTaskResult.FinishTask(
                BradefenLocalization.Instance.GetLocalizedString(nameof(Ok), nameof(OkTooltip)));
        }

        public override InventorySummary GetTaskSummary()
        {
            // There is no summary when there is nothing to inventory, including before the IIS
            // page has pushed data.
            if (_iisInventoryInformation?.DevicesToInventory == null ||
                _iisInventoryInformation.DevicesToInventory.Count == 0)
            {
                return null;
            }

            // The device count is formatted into the localized text as argument {0}, so three
            // devices put 3 in that place.
            InventorySummary inventorySummary = new InventorySummary
            {
                Name = PageResult.Module, Image = PageResult.Image,
                Description = string.Format(
                    BradefenLocalization.Instance.GetLocalizedString(nameof(InventoryIisSummary),
                        nameof(InventoryIisSummaryPlural)), _iisInventoryInformation.DevicesToInventory.Count)
            };

            return inventorySummary;
        }

        public override System.Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            // Bundles the same four fields that SetData restores, tagged with the IIS end action
            // type so the JSON can be turned back into this action.
            SerializableEndActionIIS data = new SerializableEndActionIIS
            {
                AdCredentials = _adDomainCredentials,
                Data = _iisInventoryInformation,
                Customer = _userSelectedCustomer,
                CustomerSiteI3D = _selectedCustomerSiteI3D
            };
            string jsonData = JsonConvert.SerializeObject(data);
            return new System.Tuple<SerializableEndActionType, string>(
                SerializableEndActionType.IISInventoryWizardEndAction, jsonData);
        }

        /// <summary>
        /// Counterpart of ToSerializableEndAction. It replaces all four fields, so MainTask can run
        /// from restored data without the wizard pages pushing again.
        /// </summary>
        public void SetData(SerializableEndActionIIS data)
        {
            _userSelectedCustomer = data.Customer;
            _iisInventoryInformation = data.Data;
            _adDomainCredentials = data.AdCredentials;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
