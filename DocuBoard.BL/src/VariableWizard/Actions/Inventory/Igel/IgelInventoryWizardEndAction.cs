/*
 * Inventories IGEL clients from one or more servers and saves each client as asset management data
 * for a chosen customer and site. Other wizard pages push their data through OnOtherPagePushData,
 * which keeps the server list, the customer and site, and the domain login in fields. MainTask
 * reads those fields, so that data has to arrive before it runs. It starts one background task per
 * server, at most ten at a time, and each task reports through its own sub-result.
 * ToSerializableEndAction writes the same four fields as JSON, and SetData puts them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Igel;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Igel;
using DocuBoard.Contracts.Images;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.Igel
{
    public class IgelInventoryWizardEndAction : VariableWizardEndAction
    {
        private readonly IIgelInventoryService _igelService;
        private readonly IImageService _imageService;
        /// <summary>
        /// Set by pushed page data or by SetData. When no domain login was pushed, it stays null
        /// and null domain, user and password go to the IGEL service.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        private IgelInventoryWizardData _igelInventoryInformation;
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// Site of the selected customer, passed along with every save. It is null when the page
        /// gave no site.
        /// </summary>
        private int? _selectedCustomerSiteI3D;

        /// <summary>
        /// The base class gets the IGEL image and a localized description. The image service is
        /// also kept so GetTaskSummary can rebuild the image later.
        /// </summary>
        public IgelInventoryWizardEndAction(IIgelInventoryService igelService, IImageService imageService)
            : base(new BitmapImage(imageService.Igel), BradefenLocalization.Instance.GetLocalizedString("igelMachine", "inventoryMachineDescription"))
        {
            _igelService = igelService;
            _imageService = imageService;
        }

        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Matches on the runtime type of the pushed data and ignores every other type. A later
            // push of the same type replaces the earlier value.
            switch (wizardData)
            {
                case IgelInventoryWizardData igelInventoryWizardData:
                    _igelInventoryInformation = igelInventoryWizardData;
                    break;

                case InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected:
                    _userSelectedCustomer = inventoryWizardPageCustomerSelected.Customer;
                    _selectedCustomerSiteI3D = inventoryWizardPageCustomerSelected.SiteI3D;
                    break;

                case InventoryWizardPageDomainLoginSelected inventoryWizardPageDomainLoginSelected:
                    _adDomainCredentials = inventoryWizardPageDomainLoginSelected;
                    break;
            }
        }

        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, System.Threading.CancellationToken token)
        {
            mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("inventory", "generalPrepareInventory"));
            // Throws if no IgelInventoryWizardData was pushed or restored before the run.
            var databases = _igelInventoryInformation.IgelServerToInventory;
            // Creates one sub-result per server up front, in list order, so index i maps to the
            // same server in both lists. The name is the device name plus a backslash and the
            // instance name when one is set: device SRV01 with instance IGEL gives "SRV01\IGEL",
            // and a blank instance gives "SRV01".
            var databaseResults = databases.Select(x =>
                    mainTaskResult.CreateSubResult($"{x.Server.DeviceName}{(string.IsNullOrWhiteSpace(x.Server.InstanceName) ? "" : $"\\{x.Server.InstanceName}")}",
                        BradefenLocalization.Instance.GetLocalizedString("igelMachine", "igelInventory"))).ToList();
            var runningTasks = new List<Task>();
            var faultedTasks = new List<Task>();
            for (var i = 0; i < databases.Count; i++)
            {
                // Cancellation is checked before each server starts. Returning here does not await
                // tasks already started and does not finish the main result.
                if (token.IsCancellationRequested)
                {
                    return;
                }

                // Gives each closure its own copy of the index. The lambdas all share the single
                // loop variable i, so without the copy they could read a later value, or Count
                // itself, when they run.
                var i1 = i;
                runningTasks.Add(Task.Run(async () =>
                    {
                        var instanceResult = databaseResults[i1];
                        instanceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("inventory", "generalGettingDataFromServer"));
                        var igelresult = await _igelService.GetAssetManagementIgelClients(_adDomainCredentials?.Domain, _adDomainCredentials?.Username, _adDomainCredentials?.Password, databases[i1]);
                        // A failed fetch cancels only this server's sub-result. The other servers
                        // go on.
                        if (igelresult.IsError)
                        {
                            instanceResult.CancelTask(igelresult.Message);
                            return;
                        }

                        foreach (var client in igelresult.Data)
                        {
                            // A week that is missing or not a number parses to 0.
                            int.TryParse(client.Monitor1WeekOfManufacture, out var monitor1WeekOfManufacture);
                            int.TryParse(client.Monitor2WeekOfManufacture, out var monitor2WeekOfManufacture);

                            // Memory capacity is MemorySize × 1048576 × 1024 / 1000 in integer
                            // arithmetic. For 2048 that is 2147483648 × 1024 = 2199023255552, and
                            // dividing by 1000 truncates to 2199023255. A null MemorySize stays
                            // null through the math, and the nullable's ToString gives an empty
                            // string, while TotalPhysicalMemory gets null.
                            var wmiInformation = new AssetManagementWMIInformationDTO
                            {
                                AssetManagementDeviceDTO = new AssetManagementDeviceDTO
                                {
                                    ShortName = client.Name,
                                    CustomerI3D = _userSelectedCustomer.Customer.I3D,
                                    DNSHostName = client.NetworkName,
                                    DeviceClass = "IGEL",
                                    DeviceRestartDateTime = client.LastBootTime,
                                    Description = client.Comment,
                                    SerialNumber = client.SerialNumber,
                                    TotalPhysicalMemory = client.MemorySize?.ToString(),
                                    SystemType = client.DeviceType,
                                    Model = "IGEL",
                                    LastUpdate = DateTime.Now,
                                    LastActionDate = DateTime.Now
                                }.ObjectToList().ToArray(),
                                AssetManagementProcessorDTO = new AssetManagementProcessorDTO
                                {
                                    Name = client.CPUInformation,
                                    MaxClockSpeed = client.CPUSpeed.ToString(),
                                    CPUID = "IGEL"
                                }.ObjectToList(),
                                AssetManagementMemoryDTO = new AssetManagementMemoryDTO
                                {
                                    Capacity = ((((long?)client.MemorySize * 1048576L) * 1024L) / 1000L).ToString()
                                }.ObjectToList(),
                                AssetManagementMonitorDTO = new List<AssetManagementMonitorDTO>
                                {
                                    new AssetManagementMonitorDTO
                                    {
                                        // The first monitor entry is always added, even when its
                                        // fields are empty. The second is added only when
                                        // Monitor2Edid is non-null, and the Where below drops the
                                        // null placeholder.
                                        Resolution = client.Monitor1NativeResolution,
                                        ManufacturerName = client.Monitor1Vendor,
                                        Name = client.Monitor1Model,
                                        YearOfManufacture = client.Monitor1YearOfManufacture,
                                        WeekOfManufacture = monitor1WeekOfManufacture
                                    },
                                    client.Monitor2Edid == null ? null : new AssetManagementMonitorDTO
                                    {
                                        Resolution = client.Monitor2NativeResolution,
                                        ManufacturerName = client.Monitor2Vendor,
                                        Name = client.Monitor2Model,
                                        YearOfManufacture = client.Monitor2YearOfManufacture,
                                        WeekOfManufacture = monitor2WeekOfManufacture
                                    }
                                }.Where(x => x != null).ToList(),
                                AssetManagementOSDTO = new AssetManagementOSDTO
                                {
                                    ReportedOS = client.OSType
                                }.ObjectToList(),
                                Batteries = new AssetManagementBatteryInfoDTO
                                {
                                    EstimatedChargeRemaining = client.BatteryLevel
                                }.ObjectToList()
                            };
                            // A null reply from the save counts as failure. The sub-result is
                            // cancelled with a fixed German message naming the client, and the
                            // rest of this server's clients are skipped.
                            if (await IoC.Get<IAssetManagementServerService>().SaveAssetManagementWmiInformationAsync(wmiInformation, _userSelectedCustomer.Customer.I3D, _selectedCustomerSiteI3D) == null)
                            {
                                instanceResult.CancelTask($"Fehler beim speichern der Gerätedaten {client.Name}");
                                return;
                            }
                            // Cancellation is checked after each client is saved. Leaving here
                            // returns without finishing this server's sub-result.
                            if (token.IsCancellationRequested)
                            {
                                return;
                            }
                        }

                        // Reports the number of clients the server returned, which is every client
                        // once the loop gets this far.
                        instanceResult.FinishTask($"{BradefenLocalization.Instance.GetLocalizedString("inventory", "generalInventoryDone")} {igelresult.Data.Count} {BradefenLocalization.Instance.GetLocalizedString("igelMachine", "igelClients")}");
                    })
                    );
                // Keeps at most ten server tasks in flight. WhenAny waits for one to end, then
                // finished tasks are dropped from the list (faulted ones are kept aside), and the
                // loop checks the count again.
                while (runningTasks.Count() >= 10)
                {
                    // WhenAny does not rethrow a task's exception, so a faulted server task lands
                    // in faultedTasks instead of stopping the loop.
                    await Task.WhenAny(runningTasks);
                    faultedTasks.AddRange(runningTasks.Where(x => x.Status == TaskStatus.Faulted));
                    runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || faultedTasks.Contains(x));
                }
            }

            // Awaits the tasks still running along with the faulted ones. If any task faulted, the
            // await rethrows its exception and the main result is not finished below.
            await Task.WhenAll(runningTasks.Concat(faultedTasks));
            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("inventory", "generalInventoryDone"));
        }

        public override InventorySummary GetTaskSummary()
        {
            // Returns no summary when no IGEL data exists or the server list is empty.
            if (_igelInventoryInformation?.IgelServerToInventory == null || _igelInventoryInformation.IgelServerToInventory.Count == 0)
            {
                return null;
            }

            // Builds a fresh image from the image service on each call and stores it on
            // PageResult.
            PageResult.Image = new BitmapImage(_imageService.Igel);
            // The count in the description is the number of server entries selected for inventory,
            // not a count of clients.
            var inventorySummary = new InventorySummary
            {
                Name = PageResult.Module,
                Image = PageResult.Image,
                Description = $"{_igelInventoryInformation.IgelServerToInventory.Count} {BradefenLocalization.Instance.GetLocalizedString("igelMachine", "igelClientsInventoried")}."
            };
            return inventorySummary;
        }

        public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            // Serializes the four fields with Newtonsoft.Json, tagged with the Igel type so the
            // stored action can later be matched back to this class and restored through SetData.
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.Igel, JsonConvert.SerializeObject(new SerializableEndActionIgelSystem
            {
                AdCredentials = _adDomainCredentials,
                IgelInventoryWizardData = _igelInventoryInformation,
                Customer = _userSelectedCustomer,
                CustomerSiteI3D = _selectedCustomerSiteI3D
            }));
        }

        /// <summary>
        /// Mirrors ToSerializableEndAction: it overwrites all four fields from the stored object,
        /// so a later MainTask runs with the restored server list, customer, site and login.
        /// </summary>
        public void SetData(SerializableEndActionIgelSystem data)
        {
            _userSelectedCustomer = data.Customer;
            _igelInventoryInformation = data.IgelInventoryWizardData;
            _adDomainCredentials = data.AdCredentials;
            _selectedCustomerSiteI3D = data.CustomerSiteI3D;
        }
    }
}
