/*
 * Backs a window that manages the private IP addresses of one VLAN. It shows the VLAN's range one
 * page at a time, lets the user pick an address and edit its VLanIPModel, and stores the edits
 * through the network service. DoInitialize builds the first page and loads the stored VLAN IP
 * rows and the customer's devices from several sources in parallel. It then merges the devices
 * into one list sorted by name, which feeds the device dropdown. Edits are not saved at once:
 * before a selection change, a close, the overview or a save, the current model is folded into a
 * pending list, which Save sends and then merges back into the cached rows.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery.DTOs;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.Controls.Helper;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    /// <summary>
    /// Takes VlanIpManagementInitParams, whose Vlan and PublicNetworks are read in DoInitialize;
    /// the parameterless initializer throws.
    /// </summary>
    public class VLanIpManagementViewModel : RiverViewModel<VlanIpManagementInitParams>
    {
        private readonly IAssetManagementNetworkService _networkService;
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IAssetManagementSnmpService _assetManagementSnmpService;
        private readonly IWindowManager _windowManager;
        private readonly IAssetManagementNetworkDiscoveryObjectService _networkDiscoveryObjectService;

        /// <summary>
        /// The addresses of the page now shown. Next, Previous and their can-execute checks read
        /// its first and last entries, so it must not be empty when they run.
        /// </summary>
        private ObservableCollection<IPv4Address> _privateIpAddresses;
        private VLanModel _vLan;
        private IPv4Address _lowerIp;
        private IPv4Address _upperIp;
        private IPv4Address _selectedPrivateIpAddress;
        private VLanIPModel _ipModel;
        /// <summary>
        /// Stored VLAN IP rows of this VLAN as loaded from the server. Address lookups fall back to
        /// it after the pending list, and Save merges the server's answer into it.
        /// </summary>
        private List<AssetManagementVLanIPDTO> _vLanIps;
        private List<AssetManagementDeviceDTO> _windowsDevices;
        private List<AssetManagementSNMPDetailDTO> _snmpDevices;
        private List<AssetManagementSwitchDTO> _switchDevices;
        /// <summary>
        /// Devices from all sources, kept sorted by name; Devices holds the part of it offered in
        /// the dropdown.
        /// </summary>
        private List<SwitchPortDeviceModel> _loadedDevices;
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;
        private ObservableCollection<SwitchPortDeviceModel> _devices;
        /// <summary>
        /// Replaced in DoInitialize by the list from the parameters, and handed to every
        /// VLanIPModel built here.
        /// </summary>
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;
        private readonly IMessageManager _messageManager;
        private int _currentPage;
        /// <summary>
        /// Pending edits not yet saved, with at most one entry per private address: each add is
        /// preceded by removal of any entry for the same address, or made only when none exists.
        /// </summary>
        private List<VLanIPModel> _listToSave;
        /// <summary>
        /// Discovery objects loaded at start; they feed only the device list, and the sync command
        /// fetches its own copy.
        /// </summary>
        private List<AssetManagementNetworkDiscoveryObjectDTO> _networkDiscovery;

        /// <summary>
        /// Fixes the window at 700 by 450 without resizing. Every list starts empty, so the
        /// loaders' fallbacks, the address lookups and the pending-list checks never meet null,
        /// even when a load fails or is skipped.
        /// </summary>
        public VLanIpManagementViewModel(IMessageManager messageManager, IAssetManagementNetworkService networkService, IAssetManagementServerService assetManagementServerService, IAssetManagementSnmpService assetManagementSnmpService, IAssetManagementNetworkDiscoveryObjectService networkDiscoveryObjectService, IWindowManager windowManager) : base(messageManager, LocalizedStrings.VLanIpManagementViewModel_VLan_IP_Verwaltung, WindowSettings.WithSize(700, 450, 700, 450).NoResize(), true)
        {
            _messageManager = messageManager;
            _networkService = networkService;
            _assetManagementServerService = assetManagementServerService;
            _assetManagementSnmpService = assetManagementSnmpService;
            _networkDiscoveryObjectService = networkDiscoveryObjectService;
            _windowManager = windowManager;

            PrivateIpAddresses = new ObservableCollection<IPv4Address>();
            Devices = new ObservableCollection<SwitchPortDeviceModel>();

            _vLanIps = new List<AssetManagementVLanIPDTO>();
            _windowsDevices = new List<AssetManagementDeviceDTO>();
            _snmpDevices = new List<AssetManagementSNMPDetailDTO>();
            _switchDevices = new List<AssetManagementSwitchDTO>();
            _networkDevices = new List<AssetManagementNetworkDeviceDTO>();
            _loadedDevices = new List<SwitchPortDeviceModel>();
            _publicNetworks = new List<AssetManagementPublicNetworkDTO>();
            _networkDiscovery = new List<AssetManagementNetworkDiscoveryObjectDTO>();
            _listToSave = new List<VLanIPModel>();
        }


        /// <summary>
        /// Initializes all commands
        /// </summary>
        public override void InitCommands()
        {
            // Next and Previous carry CanNext and CanPrevious as can-execute checks on the page
            // bounds; the other two commands run asynchronously.
            base.InitCommands();
            NextCommand = new DelegateCommand(Next, CanNext);
            PreviousCommand = new DelegateCommand(Previous, CanPrevious);
            OpenIpOverviewCommand = new AsyncCommand(OpenIpOverview);
            SyncDiscoveryObjectsCommand = new AsyncCommand(SynchronizeDiscoveryObjects);
        }

        public ObservableCollection<IPv4Address> PrivateIpAddresses
        {
            get { return _privateIpAddresses; }
            set { Set(ref _privateIpAddresses, value); }
        }

        /// <summary>
        /// Selecting an address records the edits made to the previous one, then loads or builds
        /// the model for the new one into IpModel.
        /// </summary>
        public IPv4Address SelectedPrivateIpAddress
        {
            get { return _selectedPrivateIpAddress; }
            set
            {
                // The flush has to come first, while IpModel still belongs to the previously
                // selected address; once the lines below replace IpModel, those edits could no
                // longer be recorded.
                UpdateListToSaveWithCurrentIpModel();

                if (!string.IsNullOrWhiteSpace(value.ToString()))
                {
                    // Lookup order is a pending model first, so unsaved edits survive paging and
                    // reselection; then a stored row; otherwise a blank model. Example: an address
                    // edited but not saved returns the very same pending object, edits included.
                    if (_listToSave.Any(x => new IPv4Address(x.PrivateIpAddress) == value))
                    {
                        IpModel = _listToSave.First(x => new IPv4Address(x.PrivateIpAddress) == value);
                        if (IpModel.Device != null)
                        {
                            // The device is swapped for the instance in Devices with the same kind
                            // and I3D, so the dropdown holds it as one of its items; if Devices
                            // has no such entry, the device becomes null.
                            IpModel.Device = Devices.FirstOrDefault(x => x.DeviceKind == IpModel.Device.DeviceKind && x.I3D == IpModel.Device.I3D);
                        }
                    }
                    else if (_vLanIps.Any(x => new IPv4Address(x.PrivateIPAddress) == value))
                    {
                        // A stored row is wrapped in a fresh model together with the public
                        // networks, so edits do not touch the cached row.
                        IpModel = new VLanIPModel(_vLanIps.FirstOrDefault(x => new IPv4Address(x.PrivateIPAddress) == value), _publicNetworks);
                        if (IpModel.Device != null)
                        {
                            IpModel.Device = Devices.FirstOrDefault(x => x.DeviceKind == IpModel.Device.DeviceKind && x.I3D == IpModel.Device.I3D);
                        }
                    }
                    else
                    {
                        // An address with neither a pending entry nor a stored row gets a new
                        // model bound to this VLAN's I3D.
                        IpModel = new VLanIPModel(_vLan.I3D, value.ToString(), string.Empty, _publicNetworks);
                    }
                    // However it was built, the model starts unchanged, so merely selecting an
                    // address never counts as an edit in the flush.
                    IpModel.SetUnchanged();
                }

                // The backing field is set last. For an empty or whitespace address text, no model
                // is built and IpModel keeps the previous model.
                Set(ref _selectedPrivateIpAddress, value);
            }
        }

        /// <summary>
        /// Updates the list to save with the IpModel if it has changes
        /// </summary>
        private void UpdateListToSaveWithCurrentIpModel()
        {
            // Three outcomes. With a pending entry and a model that has neither public IP nor
            // device, the entry is dropped when the stored row is missing or just as empty; if the
            // stored row still has data, the entry is left in place. With a pending entry and a
            // model that has data, the model replaces the entry. Without a pending entry, the
            // model is added only when HasChanges is set.
            if (IpModel != null)
            {
                if (_listToSave.Any(x => new IPv4Address(x.PrivateIpAddress) == new IPv4Address(IpModel.PrivateIpAddress)))
                {
                    if (string.IsNullOrWhiteSpace(IpModel.PublicIpAddress) && IpModel.Device == null)
                    {
                        AssetManagementVLanIPDTO test = _vLanIps.FirstOrDefault(x => new IPv4Address(x.PrivateIPAddress) == new IPv4Address(IpModel.PrivateIpAddress));


                        if (test == null || (string.IsNullOrWhiteSpace(test.PublicIPAddress) && test.Device == null))
                        {
                            _listToSave.RemoveWhere(x => new IPv4Address(x.PrivateIpAddress) == new IPv4Address(IpModel.PrivateIpAddress));
                            return;
                        }
                    }
                    else
                    {
                        // Removing before adding keeps one entry per address and makes the list
                        // hold the current model object itself.
                        _listToSave.RemoveWhere(x => new IPv4Address(x.PrivateIpAddress) == new IPv4Address(IpModel.PrivateIpAddress));
                        _listToSave.Add(IpModel);
                    }
                }
                else if (IpModel.HasChanges)
                {
                    _listToSave.Add(IpModel);
                }
            }
        }

        /// <summary>
        /// The model bound to the edit form. It may be the very object held in the pending list, so
        /// editing it changes that entry directly.
        /// </summary>
        public VLanIPModel IpModel
        {
            get { return _ipModel; }
            set { Set(ref _ipModel, value); }
        }

        public ObservableCollection<SwitchPortDeviceModel> Devices
        {
            get { return _devices; }
            set { Set(ref _devices, value); }
        }

        /// <summary>
        /// Page number shown in the UI, counted from 1; Next raises it and Previous lowers it, but
        /// never below 1.
        /// </summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set { Set(ref _currentPage, value); }
        }

        /// <summary>
        /// Shows the next set of IP addresses
        /// </summary>
        public ICommand NextCommand { get; set; }

        /// <summary>
        /// Shows the previous set of IP addresses
        /// </summary>
        public ICommand PreviousCommand { get; set; }

        public ICommand OpenIpOverviewCommand { get; set; }

        public ICommand SyncDiscoveryObjectsCommand { get; set; }

        /// <summary>
        /// Initializes and loads all the things
        /// </summary>
        protected override Task DoInitialize()
        {
            // Only the overload taking VlanIpManagementInitParams can initialize this view model.
            throw new NotSupportedException();
        }

        protected override async Task DoInitialize(VlanIpManagementInitParams param)
        {
            // _vLan must be set before the loaders start, because each of them reads its I3D or
            // CustomerI3D.
            _vLan = param.Vlan;
            _publicNetworks = param.PublicNetworks;

            _lowerIp = new IPv4Address(_vLan.LowerIP);
            _upperIp = new IPv4Address(_vLan.UpperIP);

            CurrentPage = 1;

            IPv4Address end = _lowerIp + 255;

            if (end > _upperIp)
            {
                end = _upperIp;
            }

            GenerateIpAddresses(_lowerIp, end);

            // The six loads run concurrently, and each writes only its own field. The device list
            // is built after all of them finish, because it reads five of those lists.
            await Task.WhenAll(LoadVLanIps(), LoadDevices(), LoadSnmpDevices(), LoadNetworkDevices(), LoadSwitchDevices(), LoadNetworkDiscovery());
            CreateDevicesList();
        }

        /// <summary>
        /// Generates all ip addresses in the range of the lower and the upper
        /// </summary>
        private void GenerateIpAddresses(IPv4Address lower, IPv4Address upper)
        {
            // Replaces the shown page rather than appending to it; the bound handed to GetRangeTo
            // is upper plus one.
            PrivateIpAddresses.Clear();
            PrivateIpAddresses.AddRange(lower.GetRangeTo(upper + 1));
        }

        /// <summary>
        /// Decides whether the next 256 ip addresses are available to show
        /// </summary>
        private bool CanNext()
        {
            IPv4Address end = PrivateIpAddresses.Last() + 1;
            return end < _upperIp;
        }

        /// <summary>
        /// Show the next range of 256 ip addresses
        /// </summary>
        private void Next()
        {
            IPv4Address begin = PrivateIpAddresses.Last() + 1;
            IPv4Address end = begin + 256;

            if (end > _upperIp)
            {
                end = _upperIp;
            }

            CurrentPage++;

            GenerateIpAddresses(begin, end);
        }

        /// <summary>
        /// Decides whether the previous 256 ip addresses are available to show
        /// </summary>
        private bool CanPrevious()
        {
            // Previous is offered while the address before the page's first one lies above the
            // lower bound.
            IPv4Address begin = PrivateIpAddresses.First() - 1;
            return begin > _lowerIp;
        }

        /// <summary>
        /// Show the previous range of 256 ip addresses
        /// </summary>
        private void Previous()
        {
            // Page 1 is a hard stop, whatever addresses are shown.
            if (CurrentPage == 1)
            {
                return;
            }

            IPv4Address end = PrivateIpAddresses.First() - 1;
            IPv4Address begin = end - 256;

            if (begin < _lowerIp)
            {
                begin = _lowerIp;
            }

            CurrentPage--;

            GenerateIpAddresses(begin, end);
        }

        /// <summary>
        /// Loads all ips for the vlan
        /// </summary>
        private async Task LoadVLanIps()
        {
            // With an I3D of 0 no query is made and _vLanIps stays empty, so each selected address
            // gets a blank model unless it has a pending entry.
            if (_vLan.I3D == 0)
            {
                return;
            }
            Result<List<AssetManagementVLanIPDTO>> result = await _networkService.GetVLanIpsByFilter(new AssetManagementVLanIPFilter
            {
                VLanI3Ds = _vLan.I3D.ObjectToList(),
                LoadAllInformation = true
            });
            // On error a message is shown and the empty cache stays; the other loads still run and
            // initialization goes on.
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings._, Environment.NewLine, result.Message), BradefenUiCaptions.UI_GENERIC_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            _vLanIps = result.Data;
        }

        /// <summary>
        /// Loads all windows devices in the customer
        /// </summary>
        private async Task LoadDevices()
        {
            Result<List<AssetManagementDeviceDTO>> result = await _assetManagementServerService.GetAllActiveAssetManagementDevicesFromCustomer(
            new AssetManagementDeviceShortFilter
            {
                CustomerI3D = _vLan.CustomerI3D
            });

            // When Data is null the empty list stays. Unlike LoadVLanIps, this loader and the
            // three after it show no message.
            _windowsDevices = result.Data ?? _windowsDevices;
        }

        /// <summary>
        /// Loads all snmp devices in the customer
        /// </summary>
        private async Task LoadSnmpDevices()
        {
            Result<List<AssetManagementSNMPDetailDTO>> result = await _assetManagementSnmpService.GetAllAssetManagementSnmpDetailByFilter(
                new GetAllAssetManagementSNMPDetailByCustomerRequest());

            // The request is built with no customer set, so the result is narrowed here to the
            // VLAN's CustomerI3D.
            _snmpDevices = result.Data?.Where(x => x.CustomerI3D == _vLan.CustomerI3D).ToList() ?? _snmpDevices;
        }

        /// <summary>
        /// Loads all switch devices in the customer
        /// </summary>
        private async Task LoadSwitchDevices()
        {
            Result<List<AssetManagementSwitchDTO>> result = await _networkService.GetSwitchesByFilter(new AssetManagementSwitchFilter
            {
                CustomerI3Ds = _vLan.CustomerI3D.ObjectToList()
            });

            _switchDevices = result.Data ?? _switchDevices;
        }

        /// <summary>
        /// Loads all network devices in the customer
        /// </summary>
        private async Task LoadNetworkDevices()
        {
            Result<List<AssetManagementNetworkDeviceDTO>> result = await _networkService.GetNetworkDevicesByFilter(new AssetManagementNetworkDeviceFilter
            {
                CustomerI3Ds = _vLan.CustomerI3D.ObjectToList()
            });

            _networkDevices = result.Data ?? _networkDevices;
        }

        /// <summary>
        /// Loads all the network discovery objects in the customer
        /// </summary>
        private async Task LoadNetworkDiscovery()
        {
            Result<List<AssetManagementNetworkDiscoveryObjectDTO>> result = await _networkDiscoveryObjectService.GetAssetManagementNetworkDiscoveryObjectsByFilter(
                new AssetManagementNetworkDiscoveryObjectFilter
                {
                    CustomerI3Ds = _vLan.CustomerI3D.ObjectToList()
                });

            _networkDiscovery = result.Data ?? _networkDiscovery;
        }

        /// <summary>
        /// Creates the ui list for the dropdown list and another list for the customer devices
        /// </summary>
        private void CreateDevicesList()
        {
            // Each source becomes SwitchPortDeviceModel entries tagged with its own object kind.
            // AddSorted inserts them by DeviceName, so the merged list stays ordered by name
            // across all five sources. Entries are appended to _loadedDevices without clearing it
            // first.
            foreach (AssetManagementDeviceDTO device in _windowsDevices)
            {
                _loadedDevices.AddSorted(new SwitchPortDeviceModel(
                                    device.I3D,
                                    device.CustomerI3D.GetValueOrDefault(),
                                    device.ShortName,
                                    BradefenObjectKindNumeric.ASSETMANAGEMENT_CLIENT), x => x.DeviceName, false);
            }

            foreach (AssetManagementSNMPDetailDTO device in _snmpDevices)
            {
                // SNMP devices show their custom name when one is set, otherwise the reported
                // device name.
                if (!string.IsNullOrWhiteSpace(device.CustomDeviceName))
                {
                    _loadedDevices.AddSorted(new SwitchPortDeviceModel(
                                        device.I3D,
                                        device.CustomerI3D.GetValueOrDefault(),
                                        device.CustomDeviceName,
                                        BradefenObjectKindNumeric.ASSETMANAGEMENT_GENERIC_DEVICE), x => x.DeviceName, false);
                }
                else
                {
                    _loadedDevices.AddSorted(new SwitchPortDeviceModel(
                        device.I3D,
                        device.CustomerI3D.GetValueOrDefault(),
                        device.DeviceName,
                        BradefenObjectKindNumeric.ASSETMANAGEMENT_GENERIC_DEVICE), x => x.DeviceName, false);
                }
            }

            foreach (AssetManagementSwitchDTO device in _switchDevices)
            {
                _loadedDevices.AddSorted(new SwitchPortDeviceModel(
                                    device.I3D,
                                    device.CustomerI3D,
                                    device.Name,
                                    BradefenObjectKindNumeric.ASSETMANAGEMENT_SWITCH), x => x.DeviceName, false);
            }

            foreach (AssetManagementNetworkDeviceDTO device in _networkDevices)
            {
                _loadedDevices.AddSorted(new SwitchPortDeviceModel(
                                    device.I3D,
                                    device.CustomerI3D,
                                    device.Name,
                                    BradefenObjectKindNumeric.ASSETMANAGEMENT_NETWORK_DEVICE), x => x.DeviceName, false);
            }

            foreach (AssetManagementNetworkDiscoveryObjectDTO device in _networkDiscovery)
            {
                // Discovery objects use CustomName when set, else HostName; the sync command names
                // them the same way.
                _loadedDevices.AddSorted(new SwitchPortDeviceModel(
                                    device.I3D,
                                    device.CustomerI3D,
                                    !string.IsNullOrWhiteSpace(device.CustomName) ? device.CustomName : device.HostName,
                                    BradefenObjectKindNumeric.ASSETMANAGEMENT_NETWORK_DISCOVERY), x => x.DeviceName, false);
            }

            CreateDeviceDropDownList();
        }

        /// <summary>
        /// Creates the devices list for the dropdown list of the ui
        /// </summary>
        private void CreateDeviceDropDownList()
        {
            Devices.Clear();

            // A VLAN without a customer assignment offers every loaded device; with one, only
            // devices whose CustomerI3D equals the assignment. The lookups that re-map
            // IpModel.Device search this filtered list, so a device outside it maps to null.
            if (!_vLan.CustomerAssignmentI3D.HasValue)
            {
                Devices.AddRange(_loadedDevices);
            }
            else
            {
                Devices.AddRange(_loadedDevices.Where(x => x.CustomerI3D == _vLan.CustomerAssignmentI3D));
            }

        }

        /// <summary>
        /// Opens the ip overview window
        /// </summary>
        private async Task OpenIpOverview()
        {
            // The flush lets the pending check below see edits that are still held only in
            // IpModel.
            UpdateListToSaveWithCurrentIpModel();

            if (_listToSave.Any())
            {
                // With pending edits, the overview is not opened. Cancel and No return at once,
                // and Yes saves and then returns as well, so the command has to be run again after
                // a successful save.
                MessageBoxResult result = MessageManager.Show(string.Format(LocalizedStrings.VLanIpManagementViewModel_OpenIpOverview_Es_stehen_ungespeicherte_Änderungen_aus__0_Um_die_Übersicht_mit_den_aktuellen_Daten_anzuzeigen_müssen_diese_gespeichert_werden__0_Möchten_Sie_die_Änderungen_jetzt_speichern_, Environment.NewLine), LocalizedStrings.DiagramViewModel_CanClose_UngespeicherteÄnderungen, MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Cancel)
                {
                    return;
                }
                else if (result == MessageBoxResult.Yes)
                {
                    await Save();
                }
                return;
            }

            // The overview is fed the cached rows, which Save keeps current. Its Initialize is
            // started but not awaited, so the window can be shown while initialization is still
            // running.
            var viewmodel = IoC.Get<VLanIpOverviewViewModel>();
            viewmodel.Initialize(new VlanIpOverviewInitParams(_vLan.I3D, _vLanIps, _publicNetworks, _lowerIp, _upperIp)).Forget();

            await _windowManager.ShowRiverWindowAsync(viewmodel);
        }

        /// <summary>
        /// Syncs the network discovery objects with the ips of the vlan
        /// </summary>
        private async Task SynchronizeDiscoveryObjects()
        {
            // The text is set before the using block, which drives IsLoading through
            // IsLoadingHelper around the fetch and the merge.
            LoadingText = LocalizedStrings.VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Lade_Geräte_aus_Netzwerkscan____;

            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // Discovery objects are fetched again rather than reused from start-up, so the
                // scan results are current.
                Result<List<AssetManagementNetworkDiscoveryObjectDTO>> objectResult = await _networkDiscoveryObjectService.GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter
                {
                    CustomerI3Ds = _vLan.CustomerI3D.ObjectToList()
                });

                if (objectResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings._, Environment.NewLine, objectResult.Message), BradefenUiCaptions.UI_GENERIC_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                List<AssetManagementNetworkDiscoveryObjectDTO> allDiscoveryObjects = objectResult.Data;
                List<AssetManagementNetworkDiscoveryObjectDTO> devicesInIpRange = allDiscoveryObjects.Where(x =>
                                                                            new IPv4Address(x.IPv4Address) > _lowerIp - 1 &&
                                                                            new IPv4Address(x.IPv4Address) < _upperIp + 1).ToList();


                if (!devicesInIpRange.Any())
                {
                    _messageManager.Show(LocalizedStrings.VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Im_IP_Bereich_des_VLANs_wurden_keine_gescannten_Netzwerkgeräte_gefunden_, LocalizedStrings.VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Keine_Netwerkgeräte_gefunden_, MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                foreach (AssetManagementNetworkDiscoveryObjectDTO device in devicesInIpRange)
                {
                    VLanIPModel currentModel;


                    // An address with a stored row keeps that row's data and takes the scanned
                    // device. An address without one gets a new model for this VLAN that carries a
                    // localized note. Either way the device is a new SwitchPortDeviceModel of the
                    // discovery kind, not an instance from Devices.
                    AssetManagementVLanIPDTO alreadyExists = _vLanIps.FirstOrDefault(x => new IPv4Address(x.PrivateIPAddress) == new IPv4Address(device.IPv4Address));

                    if (alreadyExists != null)
                    {
                        currentModel = new VLanIPModel(alreadyExists, _publicNetworks)
                        {
                            Device = new SwitchPortDeviceModel(
                                        device.I3D,
                                        device.CustomerI3D,
                                        !string.IsNullOrWhiteSpace(device.CustomName) ? device.CustomName : device.HostName,
                                        BradefenObjectKindNumeric.ASSETMANAGEMENT_NETWORK_DISCOVERY)
                        };
                    }
                    else
                    {
                        currentModel = new VLanIPModel(_vLan.I3D, device.IPv4Address, LocalizedStrings.VLanIpManagementViewModel_OcupiedByScan_Durch_Scan_zugeordnet_, _publicNetworks)
                        {
                            Device = new SwitchPortDeviceModel(
                                        device.I3D,
                                        device.CustomerI3D,
                                        !string.IsNullOrWhiteSpace(device.CustomName) ? device.CustomName : device.HostName,
                                        BradefenObjectKindNumeric.ASSETMANAGEMENT_NETWORK_DISCOVERY)
                        };
                    }
                    // Any pending entry for the address is replaced, so a scan result overrides an
                    // earlier unsaved edit of that address.
                    if (_listToSave.Any(x => new IPv4Address(x.PrivateIpAddress) == new IPv4Address(currentModel.PrivateIpAddress)))
                    {
                        _listToSave.Remove(_listToSave.FirstOrDefault(x => new IPv4Address(x.PrivateIpAddress) == new IPv4Address(currentModel.PrivateIpAddress)));
                    }

                    _listToSave.Add(currentModel);

                    // If the selected address now has a pending entry, IpModel is pointed at it
                    // and its device is re-mapped to the instance in Devices, so the form shows
                    // the merged data. This check runs on every pass of the loop.
                    var currentIpModel = IpModel != null ? _listToSave.FirstOrDefault(x => new IPv4Address(x.PrivateIpAddress) == new IPv4Address(IpModel.PrivateIpAddress)) : null;

                    if (IpModel != null && currentIpModel != null)
                    {
                        IpModel = currentIpModel;

                        if (IpModel.Device != null)
                        {
                            IpModel.Device = Devices.FirstOrDefault(x => x.DeviceKind == IpModel.Device.DeviceKind && x.I3D == IpModel.Device.I3D);
                        }
                    }
                }
                // The count covers all discovery objects in range, each of which went into the
                // pending list; nothing is stored until Save runs.
                _messageManager.Show(string.Format(LocalizedStrings.VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Es_wurden__0__gescannte_Netzwerkgeräte_im_IP_Bereich_gefunden_und_zur_Liste_zum_Speichern_hinzugefügt_, devicesInIpRange.Count), string.Format(LocalizedStrings.VLanIpManagementViewModel_SynchronizeDiscoveryObjects__0__Netzwerkgeräte_gefunden_, devicesInIpRange.Count), MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Saves the changes of the ips
        /// </summary>
        protected override async Task Save()
        {
            // The flush makes sure edits still held only in IpModel are sent. With nothing
            // pending, the method returns without any message.
            UpdateListToSaveWithCurrentIpModel();

            if (!_listToSave.Any())
            {
                return;
            }

            var list = new List<AssetManagementVLanIPDTO>();

            // Each pending model is converted to its DTO, and the whole batch goes out in one
            // call.
            foreach (VLanIPModel item in _listToSave)
            {
                list.Add(item.SpecialModelToDto());
            }

            Result<List<AssetManagementVLanIPDTO>> result = await _networkService.SaveOrUpdateVLanIps(list);

            if (result.IsError)
            {
                // On error the pending list is kept, so the user can retry.
                _messageManager.ShowError(string.Format(LocalizedStrings._, Environment.NewLine, result.Message), BradefenUiCaptions.UI_GENERIC_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Rows already stored are replaced by the server result, so the cache never holds two
            // copies of a row.
            _vLanIps.RemoveAll(x => x.I3D > 0 && _listToSave.Any(y => y.I3D == x.I3D));
            _vLanIps.AddRange(result.Data);
            _listToSave.Clear();

            if (IpModel != null)
            {
                // The current model now matches the stored row, so the next switch of address does
                // not mark it as pending again; selecting the address anew rebuilds it from the
                // saved row, with its I3D.
                IpModel.SetUnchanged();
                SelectedPrivateIpAddress = SelectedPrivateIpAddress;
            }

            _messageManager.Show(LocalizedStrings.VLanIpManagementViewModel_Save_Die_IP_Adressen_wurden_erfolgreich_gespeichert, LocalizedStrings.VLanSettingsViewModel_SaveVLan_Speichern_erfolgreich_, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Checks if something has changed and wants to save first
        /// </summary>
        /// <param name="cancellationToken"></param>
        public override async Task<bool> CanCloseAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            // The flush moves IpModel's edits into the pending list before the model is marked
            // unchanged, so the reset discards nothing.
            UpdateListToSaveWithCurrentIpModel();

            if (IpModel != null)
            {
                IpModel.SetUnchanged();
            }

            if (_listToSave.Any())
            {
                MessageBoxResult result = MessageManager.Show(string.Format(LocalizedStrings.UnsavedChanges, Environment.NewLine), LocalizedStrings.DiagramViewModel_CanClose_UngespeicherteÄnderungen, MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Cancel)
                {
                    return false;
                }
                else if (result == MessageBoxResult.Yes)
                {
                    await Save();
                    return !_listToSave.Any();
                }
                // Closing goes ahead after a Yes only when the save succeeded, and after a No the
                // pending edits are discarded.
                return true;
            }
            // With nothing pending, the base class makes the decision.
            return await base.CanCloseAsync(cancellationToken);
        }
    }
}
