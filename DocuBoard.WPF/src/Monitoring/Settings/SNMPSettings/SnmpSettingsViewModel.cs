/*
 * Backs the SNMP settings screen: a tree of vendors and their devices loaded from
 * IAssetManagementSnmpService, plus a list of the OID settings under whichever tree node is
 * selected. Selecting a node runs SetEntrys, which refills Entrys from that node's device DTOs and
 * takes the vendor's default community for the entry dialogs. Commands are enabled by the kind of
 * node or the number of selected entries. Deletes go to the service first and change the local
 * DTOs and tree only when no error comes back. Export writes the selected settings, and the
 * settings their function entries refer to, as a JSON list of vendor copies. Import reads that
 * format back, matching vendors and devices by name and saving the rest as new records.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using DevExpress.Mvvm;
using DocuBoard.BL.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.ContentViews.Dialog;
using DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.Models.Tree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings
{
    /// <summary>
    /// The tree and the entry list share the same DTO objects. Added, imported and deleted settings
    /// are written into the device DTOs held by the tree items, and Entrys is only rebuilt from
    /// there through SetEntrys or emptied through ClearEntrys.
    /// </summary>
    public class SnmpSettingsViewModel : Screen
    {
        private bool _isLoading;
        private string _waitContent;
        private BindableCollection<SnmpProviderTreeItemViewModel> _vendors;
        /// <summary>
        /// Raw vendor list from the last reload; it is only read by CreateDeviceTree.
        /// </summary>
        private List<MonSNMPOidVendorDTO> _loadedVendors;
        private TreeItemViewModel _selectedTreeItem;
        private Zenvirix.MVVM.Util.Interfaces.IMessageManager _messageManager;
        private IWindowManager _windowManager;
        private BindableCollection<MonSNMPOidSettingDTO> _entrys;
        /// <summary>
        /// Entries picked in the list. Its count decides whether the change, delete and export
        /// entry commands can run, and delete and export act on exactly these items.
        /// </summary>
        private BindableCollection<MonSNMPOidSettingDTO> _selectedEntrys;

        public SnmpSettingsViewModel(Zenvirix.MVVM.Util.Interfaces.IMessageManager messageManager, IWindowManager windowManager)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
            DisplayName = LocalizedStrings.SNMPOidSettingEntryViewModel_SNMPOidSettingEntryViewModel_SNMPEinstellungen;
            WaitContent = LocalizedStrings.LadeDaten;
            IsLoading = false;
            Vendors = new BindableCollection<SnmpProviderTreeItemViewModel>();
            Entrys = new BindableCollection<MonSNMPOidSettingDTO>();
            SelectedEntrys = new BindableCollection<MonSNMPOidSettingDTO>();
            // The collections are created before the commands because the command predicates read
            // SelectedTreeItem and SelectedEntrys.
            InitiateCommands();
        }

        #region Properties
        public BindableCollection<SnmpProviderTreeItemViewModel> Vendors
        {
            get => _vendors;
            set => Set(ref _vendors, value);
        }

        public BindableCollection<MonSNMPOidSettingDTO> Entrys
        {
            get => _entrys;
            set => Set(ref _entrys, value);
        }
        public BindableCollection<MonSNMPOidSettingDTO> SelectedEntrys
        {
            get => _selectedEntrys;
            set => Set(ref _selectedEntrys, value);
        }

        public TreeItemViewModel SelectedTreeItem
        {
            get => _selectedTreeItem;
            set
            {
                // Set returns true only when the value really changes, so picking the same node
                // again does not rebuild the list; a change to null leaves Entrys empty.
                if (Set(ref _selectedTreeItem, value))
                {
                    SetEntrys();
                }
            }
        }

        /// <summary>
        /// Default community of the vendor behind the current node, copied in SetEntrys and passed
        /// to the entry dialogs; it keeps its last value when the selection becomes null.
        /// </summary>
        public string SelectedCommunityString { get; set; }

        #region Commands
        public ICommand ReloadDataCommand { get; private set; }
        public ICommand AddProviderCommand { get; private set; }
        public ICommand ChangeProviderCommand { get; private set; }
        public ICommand DeleteProviderCommand { get; private set; }
        public ICommand AddDeviceCommand { get; private set; }
        public ICommand ChangeDeviceCommand { get; private set; }
        public ICommand DeleteDeviceCommand { get; private set; }
        public ICommand AddEntryCommand { get; private set; }
        public ICommand ChangeEntryCommand { get; private set; }
        public ICommand DeleteEntrysCommand { get; private set; }
        public ICommand ExportEntrysCommand { get; private set; }
        public ICommand ImportEntrysCommand { get; private set; }
        #endregion

        public bool IsLoading { get => _isLoading; set => Set(ref _isLoading, value); }
        public string WaitContent { get => _waitContent; set => Set(ref _waitContent, value); }
        #endregion

        #region Methods
        /// <summary>
        /// Must be called after construction to fill the tree; it runs the same command as a manual
        /// reload, and Execute starts the task without waiting for it.
        /// </summary>
        public void Initialize()
        {
            ReloadDataCommand.Execute(null);
        }

        /// <summary>
        /// Erstellt die <see cref="ICommand"/> für diese Seite
        /// </summary>
        private void InitiateCommands()
        {
            // Provider commands need a vendor node, while device commands and AddEntry need a
            // device node. ChangeEntry needs exactly one selected entry, and delete and export
            // need at least one. ChangeEntry and ExportEntrys are synchronous DelegateCommands.
            ReloadDataCommand = new AsyncCommand(ReloadData);
            AddProviderCommand = new AsyncCommand(AddProvider);
            ChangeProviderCommand = new AsyncCommand(ChangeProvider, IsProviderSelected);
            DeleteProviderCommand = new AsyncCommand(DeleteProvider, IsProviderSelected);
            AddDeviceCommand = new AsyncCommand(AddDevice, IsProviderSelected);
            ChangeDeviceCommand = new AsyncCommand(ChangeDevice, IsDeviceSelected);
            DeleteDeviceCommand = new AsyncCommand(DeleteDevice, IsDeviceSelected);
            AddEntryCommand = new AsyncCommand(AddEntry, IsDeviceSelected);
            ChangeEntryCommand = new DelegateCommand(ChangeEntry, IsOneEntrySelected);
            DeleteEntrysCommand = new AsyncCommand(DeleteEntrys, IsOneOrMoreEntrysSelected);
            ExportEntrysCommand = new DelegateCommand(ExportEntrys, IsOneOrMoreEntrysSelected);
            ImportEntrysCommand = new AsyncCommand(ImportEntrys);

        }
        private async Task ReloadData()
        {
            WaitContent = LocalizedStrings.LadeDaten;
            IsLoading = true;
            // Entries are cleared first, so no row from the old tree stays visible while the new
            // data loads.
            ClearEntrys();

            // WithDevices is set so the vendors come back with their devices, the level that the
            // tree and the entry list are built from.
            var result = await IoC.Get<IAssetManagementSnmpService>().GetMonSNMPOidVendorsByFilter(new Bradefen.Interfaces.DocuBoard.SNMP.SNMPVendorFilter { WithDevices = true });
            _loadedVendors = result.Data;
            CreateDeviceTree();

            IsLoading = false;
        }
        private bool IsProviderSelected()
        {
            return SelectedTreeItem is SnmpProviderTreeItemViewModel;
        }

        private bool IsDeviceSelected()
        {
            return SelectedTreeItem is SnmpDeviceTreeItemViewModel;
        }

        private bool IsOneEntrySelected()
        {
            return SelectedEntrys.Count == 1;
        }

        private bool IsOneOrMoreEntrysSelected()
        {
            return SelectedEntrys.Count >= 1;
        }
        private async Task AddProvider()
        {
            // An empty DTO goes with the false flag here, whereas ChangeProvider passes an
            // existing vendor with true; nothing is added if the dialog is cancelled.
            var vm = new AddSNMPVendorOrDeviceViewModel(new MonSNMPOidVendorDTO(), false);
            if (!(await _windowManager.ShowDialogAsync(vm, settings: GetAddSNMPVendorOrDeviceViewSettings())))
            {
                return;
            }

            var item = IoC.Get<SnmpProviderTreeItemViewModel>();
            item.Initialize(vm.Vendor);
            // AddSorted inserts by DisplayText, keeping the same order that CreateDeviceTree
            // builds.
            Vendors.AddSorted(item, x => x.DisplayText);

            // Selecting the new node runs SetEntrys through the property setter.
            SelectedTreeItem = item;
        }

        private async Task ChangeProvider()
        {
            var provider = (SnmpProviderTreeItemViewModel)SelectedTreeItem;
            var vm = new AddSNMPVendorOrDeviceViewModel(provider.Vendor, true);
            if (!(await _windowManager.ShowDialogAsync(vm, settings: GetAddSNMPVendorOrDeviceViewSettings())))
            {
                return;
            }

            // The dialog's vendor is written back to the tree item only on confirmation.
            provider.Vendor = vm.Vendor;
        }

        private async Task DeleteProvider()
        {
            var vendor = (SnmpProviderTreeItemViewModel)SelectedTreeItem;
            var result = IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().Show(string.Format(LocalizedStrings.SnmpSettingsViewModel_DeleteProvider_Wollen_Sie_den_Hersteller__0__wirklich_löschen_, vendor.Vendor.Name), LocalizedStrings.SnmpSettingsViewModel_DeleteProvider_Hersteller_löschen, MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            WaitContent = LocalizedStrings.SnmpSettingsViewModel_DeleteProvider_Lösche_Provider;
            IsLoading = true;

            // The server delete comes first; on error only the busy state is reset, and the tree
            // and selection stay as they were.
            var deleteResult = await IoC.Get<IAssetManagementSnmpService>().DeleteMonSNMPOidVendor(vendor.Vendor.I3D);

            if (deleteResult.IsError)
            {
                IsLoading = false;
                return;
            }

            Vendors.Remove(vendor);
            // Clearing the selection empties the entry list, since SetEntrys fills it only for a
            // vendor or device node.
            SelectedTreeItem = null;
            IsLoading = false;
        }

        private async Task AddDevice()
        {
            var vendor = (SnmpProviderTreeItemViewModel)SelectedTreeItem;
            // The new device carries the selected vendor's I3D, which ties it to that vendor.
            var device = new MonSNMPOidDeviceDTO { MonSNMPOidVendorI3D = vendor.Vendor.I3D };
            var vm = new AddSNMPVendorOrDeviceViewModel(device, false);
            if (!(await _windowManager.ShowDialogAsync(vm, settings: GetAddSNMPVendorOrDeviceViewSettings())))
            {
                return;
            }

            var item = IoC.Get<SnmpDeviceTreeItemViewModel>();
            item.Initialize(vm.Device);
            // The device DTO goes into the vendor DTO's list as well as into the tree children, so
            // DeleteDevice can later remove it from both.
            vendor?.Vendor?.MonSNMPOidDevices?.Add(vm.Device);
            vendor?.Children.AddSorted(item, x => x.DisplayText);
            // The vendor is expanded so the newly selected device node can be seen.
            vendor.IsExpanded = true;

            SelectedTreeItem = item;
        }

        private async Task ChangeDevice()
        {
            var device = (SnmpDeviceTreeItemViewModel)SelectedTreeItem;
            var vm = new AddSNMPVendorOrDeviceViewModel(device.Device, true);
            if (!(await _windowManager.ShowDialogAsync(vm, settings: GetAddSNMPVendorOrDeviceViewSettings())))
            {
                return;
            }

            device.Device = vm.Device;
        }

        private async Task DeleteDevice()
        {
            var device = (SnmpDeviceTreeItemViewModel)SelectedTreeItem;
            // The parent vendor node is needed to remove the device from both the vendor DTO's
            // device list and the node's children.
            var vendor = (SnmpProviderTreeItemViewModel)device.Parent;

            var result = IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().Show(string.Format(LocalizedStrings.SnmpSettingsViewModel_DeleteDevice_Wollen_Sie_das_Gerät__0__wirklich_entfernen, device.Device.Name), LocalizedStrings.SnmpSettingsViewModel_DeleteDevice_Gerät_entfernen, MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            WaitContent = LocalizedStrings.SnmpSettingsViewModel_DeleteDevice_Lösche_Gerät;
            IsLoading = true;

            var deleteResult = await IoC.Get<IAssetManagementSnmpService>().DeleteMonSNMPOidDevice(device.Device.I3D);

            if (deleteResult.IsError)
            {
                IsLoading = false;
                return;
            }

            vendor.Vendor.MonSNMPOidDevices.Remove(device.Device);
            vendor.Children.Remove(device);
            SelectedTreeItem = null;
            IsLoading = false;
        }

        private async Task AddEntry()
        {
            var device = (SnmpDeviceTreeItemViewModel)SelectedTreeItem;

            var vm = IoC.Get<SNMPOidSettingEntryViewModel>();
            // The new setting is tied to the device by I3D. The dialog also gets every vendor node
            // and the community string picked up by SetEntrys.
            vm.Initialize(new MonSNMPOidSettingDTO { MonSNMPOidDeviceI3D = device.Device.I3D }, Vendors.ToList(), SelectedCommunityString);
            if (!await _windowManager.ShowDialogAsync(vm, settings: GetSNMPOidSettingEntryViewSettings()))
            {
                return;
            }

            // On confirmation the dialog's setting joins the device DTO, and SetEntrys rebuilds
            // the list from it.
            device.Device.MonSNMPOidSettings.Add(vm.Setting);
            SetEntrys();
        }

        private void ChangeEntry()
        {
            var entry = SelectedEntrys.FirstOrDefault();
            // The command is synchronous, so the dialog task is started and left running through
            // Forget; this runs only with exactly one entry selected.
            OpenChangeEntry(entry).Forget();
        }

        public async Task OpenChangeEntry(MonSNMPOidSettingDTO entry)
        {
            var vm = IoC.Get<SNMPOidSettingEntryViewModel>();
            vm.Initialize(entry, Vendors.ToList(), SelectedCommunityString);
            if (!await _windowManager.ShowDialogAsync(vm, settings: GetSNMPOidSettingEntryViewSettings()))
            {
                return;
            }

            // After confirmation the list is rebuilt from the device DTOs; a cancelled dialog
            // leaves it untouched.
            SetEntrys();
        }

        private async Task DeleteEntrys()
        {

            var result = IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().Show(LocalizedStrings.SnmpSettingsViewModel_DeleteEntrys_Wollen_Sie_die_Einstellungen_wirklich_löschen_, LocalizedStrings.SnmpSettingsViewModel_DeleteEntrys_Einstellungen_löschen, MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            WaitContent = LocalizedStrings.SnmpSettingsViewModel_DeleteEntrys_Lösche_SNMP_Einstellungen;
            IsLoading = true;

            // The ids are taken once and used both for the service call and for removing the same
            // settings locally afterwards.
            var listofEntryI3Ds = SelectedEntrys.Select(x => x.I3D).ToList();
            var deleteResult = await IoC.Get<IAssetManagementSnmpService>().DeleteMonSNMPOidSettings(listofEntryI3Ds);

            if (deleteResult.IsError)
            {
                IsLoading = false;
                return;
            }

            // With a device node the settings sit in one device list. A vendor node lists all of
            // its devices, so every child device is searched.
            if (SelectedTreeItem is SnmpDeviceTreeItemViewModel device)
            {
                device.Device.MonSNMPOidSettings.RemoveWhere(x => listofEntryI3Ds.Contains(x.I3D));
            }

            if (SelectedTreeItem is SnmpProviderTreeItemViewModel vendor)
            {
                foreach (SnmpDeviceTreeItemViewModel snmpdevice in vendor.Children)
                {
                    snmpdevice.Device.MonSNMPOidSettings.RemoveWhere(x => listofEntryI3Ds.Contains(x.I3D));
                }
            }

            SetEntrys();
            IsLoading = false;
        }

        private void ExportEntrys()
        {
            // A cancelled folder dialog leaves the path empty, which skips the whole export.
            string path = String.Empty;
            System.Windows.Forms.FolderBrowserDialog folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            //Open FolderBrowserDialog
            System.Windows.Forms.DialogResult result = folderBrowser.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                path = folderBrowser.SelectedPath;
            }

            if (!string.IsNullOrWhiteSpace(path))
            {
                WaitContent = LocalizedStrings.SnmpSettingsViewModel_ExportEntrys_Exportiere_SNMP_Einstellungen;
                IsLoading = true;

                List<MonSNMPOidVendorDTO> listofVendors = new List<MonSNMPOidVendorDTO>();
                var listofEntryI3Ds = SelectedEntrys.Select(x => x.I3D).ToList();
                MonSNMPOidVendorDTO vendorDTO = null;
                // With a device node its parent vendor is copied, filtered to the selected ids;
                // with a vendor node the vendor itself is copied.
                if (SelectedTreeItem is SnmpDeviceTreeItemViewModel device)
                {
                    vendorDTO = GetVendorForExport((SnmpProviderTreeItemViewModel)device.Parent, listofEntryI3Ds);
                }
                if (SelectedTreeItem is SnmpProviderTreeItemViewModel provider)
                {
                    vendorDTO = GetVendorForExport(provider, listofEntryI3Ds);
                }

                // Function entries point to other settings through FunctionOidList. Those settings
                // are exported too, so an import can rebuild the references.
                var functionEntrys = SelectedEntrys.Where(x => x.Type == Bradefen.Interfaces.DocuBoard.SNMP.MonSNMPOidTypeKind.FUNCTION);
                var listofFunctionOids = new List<MonSNMPOidSettingDTO>();
                foreach (var functionEntry in functionEntrys)
                {
                    listofFunctionOids.AddRange(functionEntry.FunctionOidList);
                }

                var listofcalculatedEntryI3Ds = listofFunctionOids.Select(x => x.I3D).ToList();
                // Every vendor in the tree is scanned, the selected one included. Example:
                // function entry 10 refers to setting 4 on vendor A and setting 7 on vendor B; the
                // list then gets a copy of A holding only 4 and a copy of B holding only 7.
                foreach (SnmpProviderTreeItemViewModel snmpVendor in Vendors)
                {
                    foreach (SnmpDeviceTreeItemViewModel snmpdevice in snmpVendor.Children)
                    {
                        if (snmpdevice.Device.MonSNMPOidSettings.Any(x => listofcalculatedEntryI3Ds.Contains(x.I3D)))
                        {
                            // One vendor copy is added once per vendor. It already holds every
                            // matching device, so the remaining devices are skipped.
                            listofVendors.Add(GetVendorForExport(snmpVendor, listofcalculatedEntryI3Ds));
                            break;
                        }
                    }
                }

                // The selected vendor goes after the dependency copies. ImportEntrys saves in list
                // order and resolves FunctionOidList only from settings it has already saved, so
                // the referenced settings have to come first in the file.
                listofVendors.Add(vendorDTO);

                if (vendorDTO == null)
                {
                    return;
                }

                // Entries already written with the dependencies are left out of the selected
                // vendor's copy, so each entry is in the file once.
                vendorDTO.MonSNMPOidDevices.ForEach(x => x.MonSNMPOidSettings.RemoveAll(y => listofcalculatedEntryI3Ds.Contains(y.I3D)));

                // Short time formats such as 14:30 contain a colon, which a Windows file name
                // cannot hold, so the whole name is passed through GetValidFileName.
                var fileName = (vendorDTO.Name + "_" + DateTime.Now.ToLongDateString() + "_" + DateTime.Now.ToShortTimeString() + ".json").GetValidFileName(string.Empty);
                var filePath = Path.Combine(path, fileName);
                // Indented JSON of the vendor copies; ImportEntrys reads this back as a list of
                // MonSNMPOidVendorDTO.
                var jsonString = JsonConvert.SerializeObject(listofVendors, Formatting.Indented);

                File.WriteAllText(filePath, jsonString);

                IsLoading = false;
            }
        }

        /// <summary>
        /// Builds a vendor copy that keeps only devices holding at least one of the given ids, each
        /// device copy with only those settings. Example: device A has settings 1 and 2 and device
        /// B has 3; ids [2] give a copy with A holding only 2. The device and settings lists are
        /// new, so the RemoveAll in ExportEntrys changes the copies and not the tree's DTOs, though
        /// the setting objects themselves are shared.
        /// </summary>
        public MonSNMPOidVendorDTO GetVendorForExport(SnmpProviderTreeItemViewModel vendor, List<int> listofEntryI3Ds)
        {
            MonSNMPOidVendorDTO vendorDTO = vendor.Vendor;
            var copy = vendorDTO.Clone();
            copy.MonSNMPOidDevices = new List<MonSNMPOidDeviceDTO>();
            foreach (SnmpDeviceTreeItemViewModel snmpdevice in vendor.Children)
            {
                if (snmpdevice.Device.MonSNMPOidSettings.Any(x => listofEntryI3Ds.Contains(x.I3D)))
                {
                    var deviceCopy = snmpdevice.Device.Clone();
                    deviceCopy.MonSNMPOidSettings = new List<MonSNMPOidSettingDTO>();
                    deviceCopy.MonSNMPOidSettings.AddRange(snmpdevice.Device.MonSNMPOidSettings.Where(x => listofEntryI3Ds.Contains(x.I3D)));
                    copy.MonSNMPOidDevices.Add(deviceCopy);
                }
            }

            return copy;
        }
        private async Task ImportEntrys()
        {
            try
            {
                var dialog = new DevExpress.Mvvm.UI.OpenFileDialogService { Filter = LocalizedStrings.SnmpSettingsViewModel_ImportEntrys_Json_Datei__json__json_All_Files___, Multiselect = false };
                // A cancelled file dialog returns before the busy state is set, and the SetEntrys
                // call after the catch block is not reached either.
                if (!dialog.ShowDialog())
                {
                    return;
                }

                var filePath = dialog.GetFullFileName();
                var fileToOpen = File.ReadAllText(filePath);

                // The file is expected in the format ExportEntrys writes: vendors with their
                // devices and the devices' settings.
                var listOfVendorImports = JsonConvert.DeserializeObject<List<MonSNMPOidVendorDTO>>(fileToOpen);

                // Maps each setting's I3D from the file to the setting the service returned, so
                // later function entries can point to the new records.
                Dictionary<int, MonSNMPOidSettingDTO> savedSettingEntrys = new Dictionary<int, MonSNMPOidSettingDTO>();
                WaitContent = LocalizedStrings.SnmpSettingsViewModel_ImportEntrys_Importiere_SNMP_Einstellungen;
                IsLoading = true;

                foreach (var import in listOfVendorImports)
                {
                    // Vendors are matched by name, ignoring case. An existing vendor is reused as
                    // it is, without being updated from the file.
                    var vendor = Vendors.FirstOrDefault(x => x.Vendor.Name.ToUpper().Equals(import.Name.ToUpper()));

                    if (vendor == null)
                    {
                        import.I3D = 0;
                        // The I3D from the file is reset to 0 before saving. A vendor that fails
                        // to save is skipped together with all of its devices and settings.
                        var vendorResultTask = await IoC.Get<IAssetManagementSnmpService>().SaveOrUpdateMonSNMPOidVendor(import);

                        if (vendorResultTask.IsError)
                        {
                            continue;
                        }

                        vendor = IoC.Get<SnmpProviderTreeItemViewModel>();
                        vendor.Initialize(vendorResultTask.Data);
                        Vendors.AddSorted(vendor, x => x.DisplayText);
                    }

                    foreach (var device in import.MonSNMPOidDevices)
                    {
                        // Devices are matched by name, ignoring case, among this vendor's children
                        // only.
                        var foundDevice = (SnmpDeviceTreeItemViewModel)vendor.Children.FirstOrDefault(x => ((SnmpDeviceTreeItemViewModel)x).Device.Name.ToUpper().Equals(device.Name.ToUpper()));
                        if (foundDevice == null)
                        {
                            device.I3D = 0;
                            // The device is linked to the I3D of the matched or newly saved
                            // vendor, not the one in the file; a failed save skips that device's
                            // settings.
                            device.MonSNMPOidVendorI3D = vendor.Vendor.I3D;
                            var deviceResultTask = await IoC.Get<IAssetManagementSnmpService>().SaveOrUpdateMonSNMPOidDevice(device);

                            if (deviceResultTask.IsError)
                            {
                                continue;
                            }

                            foundDevice = IoC.Get<SnmpDeviceTreeItemViewModel>();
                            foundDevice.Initialize(deviceResultTask.Data);
                            vendor.Children.AddSorted(foundDevice, x => x.DisplayText);
                        }

                        foreach (var setting in device.MonSNMPOidSettings)
                        {
                            // The old I3D is kept for the lookup map before the setting is reset
                            // and moved to the found device.
                            var oldsettingI3D = setting.I3D;
                            setting.I3D = 0;
                            setting.MonSNMPOidDeviceI3D = foundDevice.Device.I3D;
                            // If a setting on the device already has this FileName, ignoring case,
                            // the localized copy suffix is appended once; the new name is not
                            // checked again.
                            if (foundDevice.Device.MonSNMPOidSettings.Any(x => x.FileName.ToUpper().Equals(setting.FileName.ToUpper())))
                            {
                                setting.FileName = setting.FileName + LocalizedStrings.SnmpSettingsViewModel_ImportEntrys_kopie;
                            }

                            // Each function reference is replaced by the setting saved earlier in
                            // this import under its old I3D. A reference with no such entry yields
                            // the default pair, so null is put in the list.
                            if (setting.Type == Bradefen.Interfaces.DocuBoard.SNMP.MonSNMPOidTypeKind.FUNCTION)
                            {
                                var functionOidList = new List<MonSNMPOidSettingDTO>();
                                foreach (var function in setting.FunctionOidList)
                                {
                                    functionOidList.Add(savedSettingEntrys.FirstOrDefault(x => x.Key == function.I3D).Value);
                                }

                                setting.FunctionOidList = functionOidList;
                            }

                            // The I3D of each return value is reset as well, in the same way as
                            // for the setting itself.
                            foreach (var returnValue in setting.ReturnValues)
                            {
                                returnValue.I3D = 0;
                            }

                            var resultTask = await IoC.Get<IAssetManagementSnmpService>().SaveOrUpdateMonSNMPOidSetting(setting);
                            if (!resultTask.IsError)
                            {
                                foundDevice.Device.MonSNMPOidSettings.Add(resultTask.Data);
                                // Only settings that saved without error enter the map. Add throws
                                // if two settings in the file share an old I3D, which ends the
                                // import in the catch block.
                                savedSettingEntrys.Add(oldsettingI3D, resultTask.Data);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var bodyText = "";
                // The exception is recognised by its type name. A JsonSerializationException gets
                // its own unreadable-file message, and any other error gets the generic text
                // followed by its message.
                if (ex.GetType().Name.ToString() == "JsonSerializationException")
                {
                    bodyText = LocalizedStrings.SnmpSettingsViewModel_ImportEntrys_Die_importierte_Datei_kann_nicht_gelesen_werden__Keine_Json_Datei_;
                }
                else
                {
                    bodyText = LocalizedStrings.DocumentsDialog_OnPropertyChanged_Es_ist_ein_Fehler_aufgetreten_ + ex.Message;
                }

                _messageManager.ShowError(bodyText, LocalizedStrings.DocumentMonitoringViewModel_UpdateInfoI3Dtxt_Fehler,
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // Reached after success or after any caught error. Records saved before a failure stay
            // in the tree, and the entry list is rebuilt.
            SetEntrys();

            IsLoading = false;

        }

        private void CreateDeviceTree()
        {
            // The tree is rebuilt from scratch out of _loadedVendors and ordered by DisplayText.
            Vendors.Clear();
            foreach (MonSNMPOidVendorDTO vendor in _loadedVendors)
            {
                var item = IoC.Get<SnmpProviderTreeItemViewModel>();
                item.Initialize(vendor);
                Vendors.AddSorted(item, x => x.DisplayText);
            }
        }

        private void SetEntrys()
        {
            ClearEntrys();
            if (SelectedTreeItem is SnmpDeviceTreeItemViewModel device)
            {
                // A device's parent is its vendor node; that vendor's DefaulltComunity becomes the
                // default for new and edited entries.
                SelectedCommunityString = ((SnmpProviderTreeItemViewModel)device.Parent).Vendor.DefaulltComunity;
                Entrys.AddRange(device.Device.MonSNMPOidSettings);
            }

            // A vendor node shows the settings of all of its devices together.
            if (SelectedTreeItem is SnmpProviderTreeItemViewModel vendor)
            {
                SelectedCommunityString = vendor.Vendor.DefaulltComunity;
                foreach (SnmpDeviceTreeItemViewModel snmpdevice in vendor.Children)
                {
                    Entrys.AddRange(snmpdevice.Device.MonSNMPOidSettings);
                }
            }
        }

        /// <summary>
        /// SelectedEntrys is cleared too, which disables the entry commands until something is
        /// picked again.
        /// </summary>
        public void ClearEntrys()
        {
            Entrys.Clear();
            SelectedEntrys.Clear();
        }
        #endregion

        #region Dialog Options
        public dynamic GetAddSNMPVendorOrDeviceViewSettings()
        {
            // Caliburn's window manager applies these named values to the dialog window's
            // properties, so the names must match Window properties. The minimum and starting
            // sizes are equal and resizing is off, which gives a fixed 500 by 350 window.
            dynamic settings = new System.Dynamic.ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.MinWidth = 500;
            settings.Width = 500;
            settings.MinHeight = 350;
            settings.Height = 350;
            // Manual keeps the given Width and Height instead of sizing the window to its content.
            settings.SizeToContent = System.Windows.SizeToContent.Manual;

            return settings;
        }

        public dynamic GetSNMPOidSettingEntryViewSettings()
        {
            // Starts at 900 by 530 and can be enlarged with the grip, but the minimums equal the
            // starting size, so it cannot be made smaller.
            dynamic settings = new System.Dynamic.ExpandoObject();
            settings.ResizeMode = ResizeMode.CanResizeWithGrip;
            settings.MinWidth = 900;
            settings.Width = 900;
            settings.MinHeight = 530;
            settings.Height = 530;
            settings.SizeToContent = System.Windows.SizeToContent.Manual;

            return settings;
        }
        #endregion

    }
}
