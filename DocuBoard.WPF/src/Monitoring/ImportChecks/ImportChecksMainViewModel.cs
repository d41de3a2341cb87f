/*
 * Loads active customers, their sites, asset-management devices and converted monitoring checks,
 * and builds a tree of customers, sites and devices in which the user ticks which checks to
 * import. Initialize must run first: it fills the _all* collections in parallel, attaches site
 * nodes to customers, then GenerateCustomerTree builds device view models, applies the check-type
 * filters and keeps only customers that have checks. The Show* toggles and SelectedCustomerOrSite
 * rerun SetDeviceTree, which rebuilds each device's visible Checks from its AllChecks. Save writes
 * the ticked visible checks in one of three modes: one check per device, identical checks merged
 * across all devices, or identical checks merged per customer. It then reports the first error, or
 * shows success and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.ImportChecks.Logic;
using DocuBoard.WPF.Views.Monitoring.ImportChecks.TreeItems;
using DocuBoard.WPF.Views.Monitoring.ImportChecks.TreeItems.CustomerTree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.ImportChecks
{
    public class ImportChecksMainViewModel : BaseViewModel
    {
        #region private vars

        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IMessageManager _messageManager;
        private readonly IMonitoringCheckService _monitoringCheckService;
        /// <summary>
        /// Every active customer loaded from the service, with its site children; Customers holds
        /// only the subset that ends up with devices carrying checks.
        /// </summary>
        private readonly BindableCollection<ImportChecksCustomerTreeItemViewModel> _allCustomers = new BindableCollection<ImportChecksCustomerTreeItemViewModel>();
        private readonly BindableCollection<AssetManagementDeviceTreeInformationDTO> _allDevices = new BindableCollection<AssetManagementDeviceTreeInformationDTO>();
        private readonly BindableCollection<CustomerSite> _allSites = new BindableCollection<CustomerSite>();
        /// <summary>
        /// Converted checks paired with the I3D of the device they belong to; InitDeviceTree
        /// matches these against _allDevices by that I3D.
        /// </summary>
        private readonly BindableCollection<(int DeviceI3D, MonCheck Check)> _checksWithDevices = new BindableCollection<(int DeviceI3D, MonCheck Check)>();

        /// <summary>
        /// Save mode flags: Save tests IndividualChecks first, then GlobalChecks, and uses
        /// per-customer grouping when neither is set; GlobalChecks starts as true.
        /// </summary>
        private bool _customerChecks;
        private BindableCollection<ImportChecksCustomerTreeItemViewModel> _customers;
        private BindableCollection<ImportChecksDeviceViewModel> _devices;
        private bool _globalChecks = true;
        private bool _individualChecks;

        /// <summary>
        /// Selected tree node; setting it reruns SetDeviceTree for all devices.
        /// </summary>
        private TreeItemViewModel _selectedCustomerOrSite;

        private bool _selectAllCustomers;

        /// <summary>
        /// All check-type filters start as true, so every check type is visible when the tree is
        /// first built.
        /// </summary>
        private bool _showAntivirusCheck = true;
        private bool _showApplicationCheck = true;
        private bool _showBackupCheck = true;
        private bool _showEventlogCheck = true;
        private bool _showFileSizeCheck = true;
        private bool _showHardDriveCheck = true;
        private bool _showHttpCheck = true;
        private bool _showLoginFailedCheck = true;
        private bool _showMsBackupCheck = true;
        private bool _showPatchesCheck = true;
        private bool _showPerformanceCheck = true;
        private bool _showPingCheck = true;
        private bool _showPowershellCheck = true;
        private bool _showSmartCheck = true;
        private bool _showSnmpCheck = true;
        private bool _showSslCheck = true;
        private bool _showWarrantyCheck = true;

        private bool _showWinServiceCheck = true;

        #endregion

        #region public vars

        #region commands

        public ICommand CancelCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        #endregion

        #region list

        public BindableCollection<ImportChecksCustomerTreeItemViewModel> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        /// <summary>
        /// The setter rebuilds the visible check lists of every device, not only those under the
        /// new selection.
        /// </summary>
        public TreeItemViewModel SelectedCustomerOrSite
        {
            get => _selectedCustomerOrSite;
            set
            {
                Set(ref _selectedCustomerOrSite, value);
                SetDeviceTree();
            }
        }

        public BindableCollection<ImportChecksDeviceViewModel> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        #endregion

        #region properties

        public bool IndividualChecks
        {
            get => _individualChecks;
            set => Set(ref _individualChecks, value);
        }

        public bool CustomerChecks
        {
            get => _customerChecks;
            set => Set(ref _customerChecks, value);
        }

        public bool GlobalChecks
        {
            get => _globalChecks;
            set => Set(ref _globalChecks, value);
        }

        /// <summary>
        /// Pushes the new value onto each shown customer's IsChecked, so ticking or unticking this
        /// affects every customer currently in Customers.
        /// </summary>
        public bool SelectAllCustomers
        {
            get => _selectAllCustomers;
            set
            {
                Set(ref _selectAllCustomers, value);
                
                Customers.ForEach(customer => customer.IsChecked = value);
            }
        }

        /// <summary>
        /// Each Show* setter calls SetDeviceTree, which clears and refills the Checks list of every
        /// device, so toggling one type costs a full rebuild.
        /// </summary>
        public bool ShowApplicationCheck
        {
            get => _showApplicationCheck;
            set
            {
                Set(ref _showApplicationCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowEventlogCheck
        {
            get => _showEventlogCheck;
            set
            {
                Set(ref _showEventlogCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowFileSizeCheck
        {
            get => _showFileSizeCheck;
            set
            {
                Set(ref _showFileSizeCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowHardDriveCheck
        {
            get => _showHardDriveCheck;
            set
            {
                Set(ref _showHardDriveCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowHttpCheck
        {
            get => _showHttpCheck;
            set
            {
                Set(ref _showHttpCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowLoginFailedCheck
        {
            get => _showLoginFailedCheck;
            set
            {
                Set(ref _showLoginFailedCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowPatchesCheck
        {
            get => _showPatchesCheck;
            set
            {
                Set(ref _showPatchesCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowPerformanceCheck
        {
            get => _showPerformanceCheck;
            set
            {
                Set(ref _showPerformanceCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowPingCheck
        {
            get => _showPingCheck;
            set
            {
                Set(ref _showPingCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowWinServiceCheck
        {
            get => _showWinServiceCheck;
            set
            {
                Set(ref _showWinServiceCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowAntivirusCheck
        {
            get => _showAntivirusCheck;
            set
            {
                Set(ref _showAntivirusCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowBackupCheck
        {
            get => _showBackupCheck;
            set
            {
                Set(ref _showBackupCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowMsBackupCheck
        {
            get => _showMsBackupCheck;
            set
            {
                Set(ref _showMsBackupCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowPowershellCheck
        {
            get => _showPowershellCheck;
            set
            {
                Set(ref _showPowershellCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowSmartCheck
        {
            get => _showSmartCheck;
            set
            {
                Set(ref _showSmartCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowSnmpCheck
        {
            get => _showSnmpCheck;
            set
            {
                Set(ref _showSnmpCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowSslCheck
        {
            get => _showSslCheck;
            set
            {
                Set(ref _showSslCheck, value);
                SetDeviceTree();
            }
        }

        public bool ShowWarrantyCheck
        {
            get => _showWarrantyCheck;
            set
            {
                Set(ref _showWarrantyCheck, value);
                SetDeviceTree();
            }
        }

        #endregion

        #endregion

        #region construct

        /// <summary>
        /// Only stores the injected services and sets up commands; no data is loaded until
        /// Initialize is awaited.
        /// </summary>
        public ImportChecksMainViewModel(
            ICustomerService customerService,
            ICustomerSiteService customerSiteService,
            IMessageManager messageManager,
            IMonitoringCheckService monitoringCheckService
        )
        {
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _messageManager = messageManager;
            _monitoringCheckService = monitoringCheckService;

            DisplayName = LocalizedStrings.CheckImport;
            SelectAllCustomers = true;
            Customers = new BindableCollection<ImportChecksCustomerTreeItemViewModel>();
            
            InitCommands();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Save is wrapped in an AsyncCommand so the command can await the service calls.
        /// </summary>
        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            SaveCommand = new AsyncCommand(Save);
        }

        /// <summary>
        /// Closes the view without writing anything.
        /// </summary>
        private void Cancel()
        {
            TryCloseAsync();
        }

        /// <summary>
        /// Gathers ticked checks and saves them according to the mode flags; all saves of one mode
        /// run concurrently and are awaited together before results are inspected.
        /// </summary>
        private async Task Save()
        {
            List<Task<Result>> tasks;

            // Reads each device's visible Checks, not AllChecks, so a ticked check whose type is
            // currently filtered out is not saved; selection is decided by each check's own
            // IsChecked flag.
            IEnumerable<(AssetManagementDeviceTreeInformationDTO Device, ImportChecksCheckViewModel Check)> checks = Customers
                .SelectMany(customer => customer.Devices)
                .SelectMany(device => device.Checks.Select(Check => (Device: device.Device, Check: Check)))
                .Where(tuple => tuple.Check.IsChecked);

            // Each ticked check/device pair is saved on its own with a one-element device list, so
            // SaveCheck never marks it as a template. For example, one check ticked on three
            // devices gives three separate saves.
            if (IndividualChecks)
            {
                tasks = checks
                    .Select(tuple => SaveCheck(tuple.Check.Check.ToDto(), tuple.Device.I3D.ObjectToList()))
                    .ToList();
                await Task.WhenAll(tasks);
            }
            else if (GlobalChecks)
            {
                // Identical checks are merged over all devices of all customers. For example, the
                // same check on devices of two customers becomes one save with all their I3Ds,
                // which SaveCheck marks as a template because the list has more than one entry.
                Dictionary<string, (MonCheckDTO check, List<AssetManagementDeviceTreeInformationDTO> devices)> groupedChecks = GroupByIdenticalChecks(checks.ToList());

                tasks = groupedChecks
                    .Select(keyValuePair => SaveCheck(keyValuePair.Value.check, keyValuePair.Value.devices.Select(device => device.I3D).ToList()))
                    .ToList();
                await Task.WhenAll(tasks);
            }
            else
            {
                // Per-customer mode: identical checks are first grouped, then each group is split
                // by the devices' CustomerI3D.
                Dictionary<string, (MonCheckDTO check, List<AssetManagementDeviceTreeInformationDTO> devices)> groupedChecks = GroupByIdenticalChecks(checks.ToList());

                List<(MonCheckDTO, List<AssetManagementDeviceTreeInformationDTO>)> groupedChecksToProcess = groupedChecks.Select(pair => pair.Value)
                    .ToList();

                List<(MonCheckDTO, List<int>)> groupedChecksToSave = new List<(MonCheckDTO,List<int>)>();

                foreach ((MonCheckDTO check, List<AssetManagementDeviceTreeInformationDTO> devices) in groupedChecksToProcess)
                {
                    List<IGrouping<int,AssetManagementDeviceTreeInformationDTO>> groupedDevices = devices.GroupBy(device => device.CustomerI3D).ToList();
                    // Each customer split gets its own JSON clone of the check, so the concurrent
                    // SaveCheck calls, which may set IsTemplate, do not share and mutate one DTO
                    // instance. For example, a check on devices A and B of customer 1 and C of
                    // customer 2 yields two saves: [A, B] as a template and [C] as a plain check.
                    groupedChecksToSave.AddRange(groupedDevices.Select(group => (check.CloneWithJson(), group.Select(device => device.I3D).ToList())));
                }
                
                tasks = groupedChecksToSave.Select(tuple => SaveCheck(tuple.Item1, tuple.Item2)).ToList();
                await Task.WhenAll(tasks);
            }

            // All tasks have completed after the awaited WhenAll, so reading Result does not
            // block; only the first error in list order is shown, and saves that already succeeded
            // are not undone.
            var firstTaskWithError = tasks.FirstOrDefault(task => task.Result.IsError);
            if (firstTaskWithError != null)
            {
                _messageManager.ShowError(LocalizedStrings.BeimSpeichernDerChecksIstFolgenderFehlerAufgetreten + Environment.NewLine +
                                          firstTaskWithError.Result.Message);
                return;
            }

            // Reached only when no save returned an error; the view closes after the success
            // message.
            _messageManager.Show(LocalizedStrings.DieChecksWurdenErfolgreichInDieNeueStrukturImportiert,
                LocalizedStrings.ThirdPartyImportViewModel_Import_ImportErfolgreich, MessageBoxButton.OK, MessageBoxImage.Information);

            await TryCloseAsync();
        }

        /// <summary>
        /// Groups check/device pairs by the JSON serialization of the check DTO, so two checks land
        /// in one group only when every serialized property is equal. The DTO from the first pair
        /// of a group is kept as its representative, and devices are added in input order.
        /// </summary>
        private Dictionary<string, (MonCheckDTO check, List<AssetManagementDeviceTreeInformationDTO> devices)> GroupByIdenticalChecks(
            List<(AssetManagementDeviceTreeInformationDTO Device, ImportChecksCheckViewModel Check)> checksWithDevices)
        {
            var groupedChecks = new Dictionary<string, (MonCheckDTO check, List<AssetManagementDeviceTreeInformationDTO> devices)>();

            foreach ((AssetManagementDeviceTreeInformationDTO device, ImportChecksCheckViewModel checkViewModel) in checksWithDevices)
            {
                MonCheckDTO currentCheck = checkViewModel.Check.ToDto();
                string serializedCheck = Newtonsoft.Json.JsonConvert.SerializeObject(currentCheck);

                if (groupedChecks.ContainsKey(serializedCheck))
                {
                    groupedChecks[serializedCheck].devices.Add(device);
                }
                else
                {
                    // First occurrence of this serialized check: the group starts with its DTO and
                    // a device list holding this device.
                    groupedChecks[serializedCheck] = (currentCheck, device.ObjectToList());
                }
            }

            return groupedChecks;
        }

        /// <summary>
        /// Saves the check first, then assigns it to every given device using the I3D the service
        /// returned. More than one device marks the check as a template before saving. If the check
        /// save fails, its error is returned and no assignments are written.
        /// </summary>
        private async Task<Result> SaveCheck(MonCheckDTO check, List<int> deviceI3Ds)
        {
            if (deviceI3Ds.Count > 1)
            {
                check.IsTemplate = true;
            }
            
            Result<List<MonCheckDTO>> saveResult = await _monitoringCheckService.SaveOrUpdateMonChecks(check.ObjectToList());
            if (saveResult.IsError)
            {
                return saveResult;
            }
            
            // One assignment per device I3D; if the save returned no data, MonCheckI3D falls back
            // to 0.
            return await _monitoringCheckService.SaveOrUpdateMonCheckToDeviceAssignments(deviceI3Ds.Select(deviceI3D => new MonCheckToDeviceAssignmentDTO
            {
                DeviceI3D = deviceI3D,
                MonCheckI3D = saveResult.Data.FirstOrDefault()?.I3D ?? 0
            }).ToList());
        }

        /// <summary>
        /// Must be awaited before the view is usable. The four loaders run concurrently and each
        /// fills its own collection, and the Loading scope keeps a busy indicator up until the tree
        /// is built.
        /// </summary>
        public async Task Initialize()
        {
            using (this.Loading(LocalizedStrings.DatenWerdenGeladen))
            {
                await Task.WhenAll(LoadCustomers(), LoadCustomerSites(), LoadDevices(), LoadChecks());

                // Site nodes are attached before GenerateCustomerTree because InitDeviceTree
                // distributes devices into these children and then removes the empty ones.
                _allCustomers.ForEach(customer =>
                {
                    customer.Children.AddRange(_allSites.Where(site => customer.Customer.I3D == site.CustomerI3D)
                        .Select(site => IoC.Get<ImportChecksCustomerSiteTreeItemViewModel>().Initialize(site)));
                });

                GenerateCustomerTree();
            }
        }

        /// <summary>
        /// Order matters: InitDeviceTree creates the device view models, SetDeviceTree fills their
        /// visible Checks, and only then are customers filtered. The filter uses AllChecks, so a
        /// customer stays even when all of its check types are currently hidden.
        /// </summary>
        private void GenerateCustomerTree()
        {
            Customers.Clear();

            InitDeviceTree();
            SetDeviceTree();

            Customers.AddRange(_allCustomers.Where(customer => customer.Devices.Any() && customer.Devices.SelectMany(device => device.AllChecks).Any()));
        }

        /// <summary>
        /// Rebuilds every device's visible Checks by appending, for each enabled type, the matching
        /// entries of AllChecks. The result is ordered by type in the sequence below rather than in
        /// original order. The same check view model instances are re-added, so their IsChecked
        /// state survives hiding and showing a type again.
        /// </summary>
        private void SetDeviceTree()
        {
            List<ImportChecksDeviceViewModel> devices = _allCustomers.SelectMany(customer => customer.Devices).ToList();

            foreach (ImportChecksDeviceViewModel device in devices)
            {
                device.Checks.Clear();

                if (ShowEventlogCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Eventlog));
                }

                if (ShowFileSizeCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.FileSize));
                }

                if (ShowHardDriveCheck)
                {
                    // The hard-drive filter selects checks of type Hardware.
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Hardware));
                }

                if (ShowHttpCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Http));
                }

                if (ShowLoginFailedCheck)
                {
                    // The failed-login filter selects checks of type UserLogin.
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.UserLogin));
                }

                if (ShowPatchesCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Patch));
                }

                if (ShowPerformanceCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Performance));
                }

                if (ShowPingCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Ping));
                }

                if (ShowWinServiceCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.WinService));
                }

                if (ShowAntivirusCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Antivirus));
                }

                if (ShowBackupCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Backup));
                }

                if (ShowMsBackupCheck)
                {
                    // The MS backup filter selects checks of type FileBackup.
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.FileBackup));
                }

                if (ShowPowershellCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Powershell));
                }

                if (ShowSmartCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Smart));
                }

                if (ShowSnmpCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Snmp));
                }

                if (ShowSslCheck)
                {
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.Ssl));
                }

                if (ShowWarrantyCheck)
                {
                    // The warranty filter selects checks of type WarrantyExpiration.
                    device.Checks.AddRange(device.AllChecks.Where(check => check.Check.CheckType == MonCheckType.WarrantyExpiration));
                }
            }
        }

        /// <summary>
        /// Builds one device view model for each loaded device that has at least one converted
        /// check; devices without checks are left out of the tree entirely. Devices are then handed
        /// to the customer with the same CustomerI3D, so devices of customers not in _allCustomers
        /// are dropped.
        /// </summary>
        private void InitDeviceTree()
        {
            List<ImportChecksDeviceViewModel> devices = new List<ImportChecksDeviceViewModel>();

            foreach (AssetManagementDeviceTreeInformationDTO device in _allDevices)
            {
                // A device with N matching pairs gets N check view models, one per converted
                // check.
                var checks = _checksWithDevices.Where(tuple => tuple.DeviceI3D == device.I3D)
                    .Select(tuple => new ImportChecksCheckViewModel().Initialize(tuple.Check))
                    .ToList();

                if (checks.Any())
                {
                    var importChecksDevice = new ImportChecksDeviceViewModel();
                    devices.Add(importChecksDevice.Initialize(device, checks));
                }
            }

            foreach (ImportChecksCustomerTreeItemViewModel customer in _allCustomers)
            {
                var relevantDevices = devices.Where(device => device.Device.CustomerI3D == customer.Customer.I3D).ToList();

                customer.Devices.AddRange(relevantDevices);

                // Devices without a CustomerSiteI3D go to the customer's no-site node; the others
                // go to the site node whose I3D matches.
                customer.Children.OfType<ImportChecksCustomerNoSiteTreeItemViewModel>()
                    .ForEach(noSite => noSite.Devices.AddRange(relevantDevices.Where(device => device.Device.CustomerSiteI3D == null)));
                customer.Children.OfType<ImportChecksCustomerSiteTreeItemViewModel>()
                    .ForEach(site => site.Devices.AddRange(relevantDevices.Where(device => device.Device.CustomerSiteI3D == site.Site.I3D)));

                // Iterates over a copy so removing site or no-site nodes that received no devices
                // does not modify the collection being enumerated.
                foreach (TreeItemViewModel child in customer.Children.ToArray())
                {
                    if (child is ImportChecksCustomerNoSiteTreeItemViewModel noSite && !noSite.Devices.Any())
                    {
                        customer.Children.Remove(noSite);
                    }
                    else if (child is ImportChecksCustomerSiteTreeItemViewModel site && !site.Devices.Any())
                    {
                        customer.Children.Remove(site);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only customers whose Status equals 1, sorted by name. A null or empty result
        /// leaves _allCustomers empty without any message, so the tree ends up empty.
        /// </summary>
        private async Task LoadCustomers()
        {
            using (this.Loading(LocalizedStrings.LadeKunden))
            {
                Result<List<CustomerPreviewDTO>> result = await _customerService.SearchCustomersWithAssetManagementEntrys();
                if (result.Data == null || result.Data?.Count == 0)
                {
                    return;
                }

                result.Data.Where(x => x.Status == 1).OrderBy(x => x.Name)
                    .ForEach(c => _allCustomers.Add(IoC.Get<ImportChecksCustomerTreeItemViewModel>().Initialize(c)));
            }
        }

        /// <summary>
        /// On a service error the message is shown and _allSites stays empty, so initialization
        /// continues and customers simply get no site nodes.
        /// </summary>
        private async Task LoadCustomerSites()
        {
            using (this.Loading(LocalizedStrings.LadeStandorte))
            {
                Result<List<CustomerSiteDTO>> result = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
                if (result.IsError)
                {
                    _messageManager.ShowError(
                        string.Format(LocalizedStrings.BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message));
                    return;
                }

                _allSites.AddRange(result.Data.OrderBy(site => site.Name).Select(dto => new CustomerSite(dto)));
            }
        }

        /// <summary>
        /// The fetch and conversion run through Task.Run on a thread-pool thread; the converted
        /// pairs are appended once that work completes.
        /// </summary>
        private async Task LoadChecks()
        {
            using (this.Loading(LocalizedStrings.LadeUndKonvertiereChecks))
            {
                List<(int DevideI3D, MonCheck Check)> checksWithDeviceI3Ds = await Task.Run(() => IoC
                    .Get<IConvertChecksService>()
                    .FetchAndConvertAllChecks());

                _checksWithDevices.AddRange(checksWithDeviceI3Ds);
            }
        }

        /// <summary>
        /// On a service error _allDevices stays empty without a message, which leaves every
        /// customer without devices and so removes them all from the tree.
        /// </summary>
        private async Task LoadDevices()
        {
            using (this.Loading(LocalizedStrings.InventoryAnalyserViewModel_LoadData_LadeGeräte))
            {
                Result<List<AssetManagementDeviceTreeInformationDTO>> result = await IoC
                    .Get<IAssetManagementServerService>()
                    .GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter());
                if (!result.IsError)
                {
                    _allDevices.AddRange(result.Data);
                }
            }
        }

        #endregion
    }
}
