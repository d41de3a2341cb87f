/*
 * Lets the user edit the per-address records of one public network's IPv4 range, one page of
 * addresses at a time, and save them in batches. Initialization takes the network and a device
 * list from the init parameters. It then loads the network's stored IP records and the customers
 * with asset-management entries at the same time. Selecting an address first flushes the edited
 * model into the pending list _listToSave, then shows a model taken from that list, from the
 * stored records, or newly created. Devices from a discovery scan that fall within the range can
 * be imported into the pending list. Save, the overview command and closing all flush the shown
 * model before checking for pending changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery.DeviceInterface;
using TaldaLia.Bradefen.WebServices.Entities.Required;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using Zenvirix.Controls.Helper;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    /// <summary>
    /// Dialog view model for the IP management window, sized 700 by 450 without resizing; it must
    /// be initialized with PublicNetworkIpManagementInitParams, as the parameterless DoInitialize
    /// throws.
    /// </summary>
    public class
        PublicNetworkIpManagementViewModel : RiverViewModel<PublicNetworkIpManagementInitParams>
    {
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementNetworkService _networkService;
        private readonly ICustomerService _customerService;
        private readonly IAssetManagementNetworkDiscoveryObjectService _networkDiscoveryObjectService;
        private readonly IWindowManager _windowManager;

        /// <summary>
        /// The network being edited; its I3D, bounds and CustomerI3D drive loading, paging, new
        /// models and the discovery filter.
        /// </summary>
        private PublicNetworkModel _publicNetwork;
        private IPv4Address _selectedIpAddress;
        /// <summary>
        /// Bounds of the whole network range, parsed once in DoInitialize; paging is capped by them
        /// and the discovery filter treats both as included.
        /// </summary>
        private IPv4Address _lowerIp;
        private IPv4Address _upperIp;
        private PublicNetworkIPModel _publicNetworkIPModel;
        private int _currentPage;
        /// <summary>
        /// Edited models waiting to be saved; each path that adds one first checks for or removes
        /// an entry with the same address, so an address appears at most once.
        /// </summary>
        private List<PublicNetworkIPModel> _listToSave;
        private ObservableCollection<IPv4Address> _ipAddresses;
        private ObservableCollection<CustomerPreviewDTO> _customers;
        /// <summary>
        /// Records stored on the server for this network; kept in step with saves so a reselected
        /// address is rebuilt from the latest stored data.
        /// </summary>
        private List<AssetManagementPublicNetworkIPDTO> _publicNetworkIps;
        /// <summary>
        /// Device list from the init parameters, handed to every new PublicNetworkIPModel.
        /// </summary>
        private List<SwitchPortDeviceModel> _devices;
        /// <summary>
        /// Customers with asset-management entries as loaded; Customers is the bound collection,
        /// filled from this list after loading.
        /// </summary>
        private List<CustomerPreviewDTO> _inventoriedCustomers;

        public PublicNetworkIpManagementViewModel(IMessageManager messageManager, IAssetManagementNetworkService networkService,
            ICustomerService customerService, IAssetManagementNetworkDiscoveryObjectService networkDiscoveryObjectService,
            IWindowManager windowManager) : base
        (
            messageManager: messageManager,
            displayName: LocalizedStrings.PublicNetworkIpManagementViewModel_PublicNetworkIpManagementViewModel_IP_Management,
            windowSettings: WindowSettings.WithSize(width: 700, height: 450, minWidth: 700, minHeight: 450).NoResize())
        {
            _messageManager = messageManager;
            _networkService = networkService;
            _customerService = customerService;
            _networkDiscoveryObjectService = networkDiscoveryObjectService;
            _windowManager = windowManager;
            // Collections start empty so that lookups against them find nothing, instead of
            // failing on null, before DoInitialize and the loads fill them.
            IpAddresses = new ObservableCollection<IPv4Address>();
            Customers = new ObservableCollection<CustomerPreviewDTO>();
            _publicNetworkIps = new List<AssetManagementPublicNetworkIPDTO>();
            _devices = new List<SwitchPortDeviceModel>();
            _inventoriedCustomers = new List<CustomerPreviewDTO>();
            _listToSave = new List<PublicNetworkIPModel>();
        }

        public override void InitCommands()
        {
            base.InitCommands();
            // Next and Previous carry can-execute checks against the range bounds; the two async
            // commands have none.
            NextCommand = new DelegateCommand(executeMethod: Next, canExecuteMethod: CanNext);
            PreviousCommand = new DelegateCommand(executeMethod: Previous, canExecuteMethod: CanPrevious);
            OpenIpOverviewCommand = new AsyncCommand(executeMethod: OpenIpOverview);
            SyncDiscoveryObjectsCommand = new AsyncCommand(executeMethod: SynchronizeDiscoveryObjects);
        }

        /// <summary>
        /// Addresses of the current page; Next and Previous derive the new bounds from its first
        /// and last entries, so it must not be empty when they run.
        /// </summary>
        public ObservableCollection<IPv4Address> IpAddresses
        {
            get => _ipAddresses;
            set => Set(oldValue: ref _ipAddresses, newValue: value);
        }

        public IPv4Address SelectedIpAddress
        {
            get => _selectedIpAddress;
            set
            {
                // Flushes the outgoing model into _listToSave before the shown model is replaced,
                // so edits are kept when moving between addresses.
                UpdateListToSaveWithCurrentIpModel();
                // When the new value's text form is blank, no model is built and only the
                // selection is stored.
                if (!string.IsNullOrWhiteSpace(value: value.ToString()))
                {
                    // A pending model takes precedence over the stored record, so unsaved edits
                    // reappear when the address is selected again.
                    if (_listToSave.Any(predicate: x => new IPv4Address(refAddress: x.IPAddress) == value))
                    {
                        PublicNetworkIPModel = _listToSave.First(predicate: x => new IPv4Address(refAddress: x.IPAddress) == value);

                        // Rebinds Device and Customer to the instances held by the drop-down list
                        // and Customers, matched by I3D, so the selected items are objects the
                        // drop-downs contain; with no match the value becomes null.
                        if (PublicNetworkIPModel.Device != null)
                        {
                            PublicNetworkIPModel.Device =
                                PublicNetworkIPModel.DeviceDropDownList.FirstOrDefault(predicate: x =>
                                    x.I3D == PublicNetworkIPModel.Device.I3D);
                        }

                        if (PublicNetworkIPModel.Customer != null)
                        {
                            PublicNetworkIPModel.Customer =
                                Customers.FirstOrDefault(predicate: x => x.I3D == PublicNetworkIPModel.Customer.I3D);
                        }
                    }
                    else if (_publicNetworkIps.Any(predicate: x => new IPv4Address(refAddress:x.IPAddress) == value))
                    {
                        // No pending edits here: the model is built from the stored record for
                        // this address, then rebound the same way.
                        PublicNetworkIPModel = new PublicNetworkIPModel(dto: _publicNetworkIps
                            .FirstOrDefault(predicate: x => new IPv4Address(refAddress: x.IPAddress) == value), devices: _devices);
                        if (PublicNetworkIPModel.Device != null)
                        {
                            PublicNetworkIPModel.Device =
                                PublicNetworkIPModel.DeviceDropDownList.FirstOrDefault(predicate: x =>
                                    x.I3D == PublicNetworkIPModel.Device.I3D);
                        }

                        if (PublicNetworkIPModel.Customer != null)
                        {
                            PublicNetworkIPModel.Customer =
                                Customers.FirstOrDefault(predicate: x => x.I3D == PublicNetworkIPModel.Customer.I3D);
                        }
                    }
                    else
                    {
                        // Addresses without a pending or stored record get a fresh model tied to
                        // this network.
                        PublicNetworkIPModel =
                            new PublicNetworkIPModel(publicNetworkI3D: _publicNetwork.I3D, ipAddress: value.ToString(), devices: _devices);
                    }

                    // Clears the change state so HasChanges reflects only edits made after
                    // selection; a model taken from _listToSave stays pending anyway, because the
                    // flush replaces entries already in that list without checking HasChanges.
                    PublicNetworkIPModel.SetUnchanged();
                }

                Set(oldValue: ref _selectedIpAddress, newValue: value);
            }
        }

        public PublicNetworkIPModel PublicNetworkIPModel
        {
            get => _publicNetworkIPModel;
            set => Set(oldValue: ref _publicNetworkIPModel, newValue: value);
        }

        public ObservableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set => Set(oldValue: ref _customers, newValue: value);
        }

        /// <summary>
        /// Page number starting at 1; Previous stops at 1, while the bounds of a page come from
        /// IpAddresses, not from this number.
        /// </summary>
        public int CurrentPage
        {
            get => _currentPage;
            set => Set(oldValue: ref _currentPage, newValue: value);
        }

        public ICommand NextCommand { get; set; }
        public ICommand PreviousCommand { get; set; }
        public ICommand OpenIpOverviewCommand { get; set; }
        public ICommand SyncDiscoveryObjectsCommand { get; set; }

        /// <summary>
        /// Parameterless initialization is not supported; the view model needs
        /// PublicNetworkIpManagementInitParams.
        /// </summary>
        protected override Task DoInitialize() =>
            throw new NotSupportedException();

        protected override async Task DoInitialize(PublicNetworkIpManagementInitParams param)
        {
            // _devices is replaced by the parameter's list; the empty list from the constructor
            // only covers the time before this.
            _publicNetwork = param.PublicNetwork;
            _devices = param.Devices;

            _lowerIp = new IPv4Address(refAddress: _publicNetwork.LowerIP);
            _upperIp = new IPv4Address(refAddress: _publicNetwork.UpperIP);
            CurrentPage = 1;
            var upper = _lowerIp + 255;
            if (upper > _upperIp)
                upper = _upperIp;
            GenerateIpAddresses(lower: _lowerIp, upper: upper);
            // Both loads run at the same time and each writes only its own field; customers are
            // copied into the bound collection only after both finish.
            await Task.WhenAll(tasks: new[] { LoadPublicNetworkIps(), LoadCustomer() });
            CreateCustomerData();
        }

        private async Task LoadPublicNetworkIps()
        {
            // A network with I3D 0 has no stored records to load, so the list stays as it is.
            if (_publicNetwork.I3D == 0)
                return;
            var publicNetworkIpsResult = await _networkService.GetPublicNetworksIpsByFilter(filter: new AssetManagementPublicNetworkIPFilter
            {
                PublicNetworkI3Ds = new List<int> {_publicNetwork.I3D}, LoadAllInformation = true
            });
            // On error the message is shown and the previous list is kept, so the window still
            // works with no stored records.
            if (publicNetworkIpsResult.IsError)
            {
                _messageManager.ShowError(message: publicNetworkIpsResult.Message, title: Tools.Application,
                    buttons: MessageBoxButton.OK, image: MessageBoxImage.Error);
                return;
            }

            _publicNetworkIps = publicNetworkIpsResult.Data;
        }

        private async Task LoadCustomer()
        {
            var inventoriedCustomersResult = await _customerService.SearchCustomersWithAssetManagementEntrys();
            // On error the customer list stays as it was, so the customer drop-down ends up empty.
            if (inventoriedCustomersResult.IsError)
            {
                _messageManager.ShowError(message: inventoriedCustomersResult.Message, title: Tools.Application,
                    buttons: MessageBoxButton.OK, image: MessageBoxImage.Error);
                return;
            }

            _inventoriedCustomers = inventoriedCustomersResult.Data;
        }

        private void CreateCustomerData()
        {
            Customers.Clear();
            // With no loaded customers the bound collection is left empty.
            if (!_inventoriedCustomers.Any()) return;
            Customers.AddRange(items: _inventoriedCustomers);
        }

        private void GenerateIpAddresses(IPv4Address lower, IPv4Address upper)
        {
            IpAddresses.Clear();
            // Passes upper + 1 as the end address; callers pass the last address they want shown
            // as upper.
            IpAddresses.AddRange(items: lower.GetRangeTo(toIpAddress: upper + 1));
        }

        private void UpdateListToSaveWithCurrentIpModel()
        {
            if (PublicNetworkIPModel != null)
            {
                // An address already pending is replaced by the current instance, whether or not
                // HasChanges is set.
                if (_listToSave.Any(predicate: x =>
                    new IPv4Address(refAddress: x.IPAddress) == new IPv4Address(refAddress: PublicNetworkIPModel.IPAddress)))
                {
                    // A model with a blank address and no device is dropped from the pending list
                    // when no stored record has that address, or the stored record is also blank
                    // with no device; otherwise the pending entry is left unchanged.
                    if (string.IsNullOrWhiteSpace(value: PublicNetworkIPModel.IPAddress) && PublicNetworkIPModel.Device == null)
                    {
                        var existingDeletedModel = _publicNetworkIps.FirstOrDefault(predicate: x =>
                            new IPv4Address(refAddress: x.IPAddress) == new IPv4Address(refAddress: PublicNetworkIPModel.IPAddress));
                        if (existingDeletedModel == null || (string.IsNullOrWhiteSpace(value: existingDeletedModel.IPAddress) &&
                                                             existingDeletedModel.Device == null))
                        {
                            _listToSave.RemoveWhere(predicate: x => new IPv4Address(refAddress: x.IPAddress) ==
                                                                    new IPv4Address(refAddress: PublicNetworkIPModel.IPAddress));
                        }
                    }
                    else
                    {
                        _listToSave.RemoveWhere(predicate: x =>
                            new IPv4Address(refAddress: x.IPAddress) == new IPv4Address(refAddress: PublicNetworkIPModel.IPAddress));
                        _listToSave.Add(item: PublicNetworkIPModel);
                    }
                }
                else if (PublicNetworkIPModel.HasChanges)
                {
                    // A model not yet pending is added only if it was edited since its last
                    // SetUnchanged.
                    _listToSave.Add(item: PublicNetworkIPModel);
                }
            }
        }

        private bool CanNext()
        {
            // Enabled only while the address after the last shown one lies below _upperIp.
            var nextLower = IpAddresses.Last() + 1;
            return nextLower < _upperIp;
        }

        private void Next()
        {
            var nextLower = IpAddresses.Last() + 1;
            var nextUpper = nextLower + 256;

            if (nextUpper > _upperIp)
                nextUpper = _upperIp;

            CurrentPage += 1;
            GenerateIpAddresses(lower: nextLower, upper: nextUpper);
        }

        private bool CanPrevious()
        {
            // Enabled only while the address before the first shown one lies above _lowerIp.
            var previousUpper = IpAddresses.First() - 1;
            return previousUpper > _lowerIp;
        }

        private void Previous()
        {
            // Page 1 never goes back, whatever the bounds.
            if (CurrentPage == 1)
                return;

            var previousUpper = IpAddresses.First() - 1;

            var previousLower = previousUpper - 256;

            if (previousLower < _lowerIp)
                previousLower = _lowerIp;

            CurrentPage -= 1;
            GenerateIpAddresses(lower: previousLower, upper: previousUpper);
        }

        private async Task OpenIpOverview()
        {
            // Flushes the shown model first, so edits made only on it also count as pending.
            UpdateListToSaveWithCurrentIpModel();
            // With pending changes the overview is not opened in this call, even after Yes saves;
            // it opens on a later call once nothing is pending, so it is only given stored data.
            if (_listToSave.Any())
            {
                var result = MessageManager.Show(
                    message: string.Format(format: LocalizedStrings.PublicNetworkIpManagementViewModel_OpenIpOverview_Es_stehen_ungespeicherte_Änderungen_aus__0_Um_die_Übersicht_mit_den_aktuellen_Daten_anzuzeigen_müssen_diese_gespeichert_werden__0_Möchten_Sie_die_Änderungen_jetzt_speichern_, arg0: Environment.NewLine),
                    title: LocalizedStrings.DiagramViewModel_CanClose_UngespeicherteÄnderungen,
                    buttons: MessageBoxButton.YesNoCancel);
                if (result == MessageBoxResult.Cancel)
                {
                    return;
                }

                if (result == MessageBoxResult.Yes)
                {
                    await Save();
                }

                return;
            }


            var publicNetworkIpOverviewViewModel = IoC.Get<PublicNetworkIpOverviewViewModel>();
            // Initialization is started without awaiting while the window is shown; it receives
            // the stored records and the full range bounds, not just the current page.
            publicNetworkIpOverviewViewModel.Initialize(param: new PublicNetworkIpOverviewInitParams(
                publicNetworkI3D: _publicNetwork.I3D,
                networkIps: _publicNetworkIps,
                devices: _devices,
                lower: _lowerIp,
                upper: _upperIp)).Forget();

            await _windowManager.ShowRiverWindowAsync(viewModel: publicNetworkIpOverviewViewModel);
        }

        private async Task SynchronizeDiscoveryObjects()
        {
            LoadingText = LocalizedStrings.PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects_Lade_Geräte_aus_Netzwerkscan____;
            // The loading state is held until the method returns, on every return path.
            using var loadingState = IsLoadingHelper.Set(setIsLoading: x => IsLoading = x);



            // Scan results are requested for the network's customer only.
            var getAssetManagementNetworkDiscoveryObjectResult =
                await _networkDiscoveryObjectService.GetAssetManagementNetworkDiscoveryObjectsByFilter(filter:
                    new AssetManagementNetworkDiscoveryObjectFilter
                    {
                        CustomerI3Ds = _publicNetwork.CustomerI3D.ObjectToList()
                    });

            if (getAssetManagementNetworkDiscoveryObjectResult.IsError)
            {
                _messageManager.ShowError(
                    message:
                    string.Format(format:
                        LocalizedStrings._Fehler_beim_Laden_der_Netzwerkgeräte_ist_aufgetreten_wenden_Sie_sich_bitte_an_ihren_Administrator_0__1_,
                        arg0: Environment.NewLine,
                        arg1: getAssetManagementNetworkDiscoveryObjectResult.Message), title: Tools.Application,
                    buttons: MessageBoxButton.OK, image: MessageBoxImage.Error);
                return;
            }
            var assetManagementNetworkDiscoveryObjects = getAssetManagementNetworkDiscoveryObjectResult.Data;

            var devicesWithinRange = assetManagementNetworkDiscoveryObjects.Where(predicate: x =>
                    new IPv4Address(refAddress: x.IPv4Address) > (_lowerIp - 1) && new IPv4Address(refAddress: x.IPv4Address) < (_upperIp + 1))
                .ToList();

            // With nothing in range the pending list is left untouched.
            if (!devicesWithinRange.Any())
            {
                _messageManager.Show(
                    message: LocalizedStrings.PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects_Im_IP_Bereich_des_VLANs_wurden_keine_gescannten_Netzwerkgeräte_gefunden_,
                    title: LocalizedStrings.PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects_Keine_Netwerkgeräte_gefunden_,
                    buttons: MessageBoxButton.OK, image: MessageBoxImage.Information);
                return;
            }

            foreach (var device in devicesWithinRange)
            {
                var existingPublicNetworkIp = _publicNetworkIps.FirstOrDefault(predicate: x =>
                    new IPv4Address(refAddress: x.IPAddress) == new IPv4Address(refAddress: device.IPv4Address));
                // A device at a stored address is built on the stored record with its customer
                // from Customers; otherwise a new model is made with its customer from
                // _inventoriedCustomers. Either way Device is the scanned device, named by
                // CustomName or, when that is blank, HostName.
                PublicNetworkIPModel model;
                if (existingPublicNetworkIp != null)
                {
                    model = new PublicNetworkIPModel(dto: existingPublicNetworkIp, devices: _devices)
                    {
                        Customer =
                            Customers.FirstOrDefault(predicate: x =>
                                x.I3D == device.CustomerI3D),
                        Device = new SwitchPortDeviceModel(i3d: device.I3D, customerI3d: device.CustomerI3D,
                            name: string.IsNullOrWhiteSpace(value: device.CustomName) ? device.HostName : device.CustomName,
                            kind: BradefenObjectKindNumeric.AssetManagementNetworkDevice)
                    };
                }
                else
                {
                    model = new PublicNetworkIPModel(publicNetworkI3D: _publicNetwork.I3D, ipAddress: device.IPv4Address, devices: _devices)
                    {
                        Customer =
                            _inventoriedCustomers.FirstOrDefault(predicate: x =>
                                x.I3D == device.CustomerI3D),
                        Device = new SwitchPortDeviceModel(i3d: device.I3D, customerI3d: device.CustomerI3D,
                            name: string.IsNullOrWhiteSpace(value: device.CustomName) ? device.HostName : device.CustomName,
                            kind: BradefenObjectKindNumeric.AssetManagementNetworkDevice)
                    };
                }

                // Replaces any pending entry at the same address, keeping one entry per address,
                // so the scan result overrides earlier edits there.
                if (_listToSave.Any(predicate: x => new IPv4Address(refAddress: x.IPAddress) == new IPv4Address(refAddress: model.IPAddress)))
                {
                    _listToSave.Remove(item: _listToSave.FirstOrDefault(predicate: x =>
                        new IPv4Address(refAddress: x.IPAddress) == new IPv4Address(refAddress: model.IPAddress)));
                }

                _listToSave.Add(item: model);
                // If the shown model's address now has a pending entry, that entry is shown
                // instead, with Device and Customer rebound to drop-down items; a device I3D
                // missing from DeviceDropDownList leaves Device null. This runs after every
                // device.
                var currentIpModelInListToSave = PublicNetworkIPModel == null
                    ? null
                    : _listToSave.FirstOrDefault(predicate: x =>
                        new IPv4Address(refAddress: x.IPAddress) == new IPv4Address(refAddress: PublicNetworkIPModel.IPAddress));
                if (PublicNetworkIPModel != null && currentIpModelInListToSave != null)
                {
                    PublicNetworkIPModel = currentIpModelInListToSave;
                    if (PublicNetworkIPModel.Device != null)
                    {
                        PublicNetworkIPModel.Device =
                            PublicNetworkIPModel.DeviceDropDownList.FirstOrDefault(predicate: x =>
                                x.I3D == PublicNetworkIPModel.Device.I3D);
                    }

                    if (PublicNetworkIPModel.Customer != null)
                    {
                        PublicNetworkIPModel.Customer =
                            Customers.FirstOrDefault(predicate: x => x.I3D == PublicNetworkIPModel.Customer.I3D);
                    }
                }
            }

            // The count covers every device found in range, each of which was added to the pending
            // list.
            _messageManager.Show(
                message: string.Format(format: LocalizedStrings.PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects_Es_wurden__0__gescannte_Netzwerkgeräte_im_IP_Bereich_gefunden_und_zur_Liste_zum_Speichern_hinzugefügt_, arg0: devicesWithinRange.Count),
                title: string.Format(format: LocalizedStrings.PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects__0__Netzwerkgeräte_gefunden_, arg0: devicesWithinRange.Count),
                buttons: MessageBoxButton.OK, image: MessageBoxImage.Information);
        }

        /// <summary>
        /// Sends every pending model in one call. After a successful save, records with I3D &gt; 0 are
        /// removed from _publicNetworkIps and the returned DTOs are appended, so
        /// each address is held once with the data the server returned.
        /// </summary>
        protected override async Task Save()
        {
            // Flush first, so edits on the shown model are included.
            UpdateListToSaveWithCurrentIpModel();
            if (!_listToSave.Any())
                return;

            var toSave = new List<AssetManagementPublicNetworkIPDTO>();
            foreach (var item in _listToSave)
            {
                toSave.Add(item: item.SpecialToDto());
            }

            var saveResult = await _networkService.SaveOrUpdatePublicNetworksIps(listToSave: toSave);
            // On error _listToSave is left intact; CanCloseAsync relies on that to detect a failed
            // save.
            if (saveResult.IsError)
            {
                _messageManager.ShowError(
                    message: string.Format(format: LocalizedStrings.PublicNetworkIpManagementViewModel_Save_Beim_Speichern_der_IP_Adresse_für_das_öffentliche_Netzwerk_ist_folgender_Fehler_aufgetreten__0__1_,
                        arg0: Environment.NewLine, arg1: saveResult.Message), title: Tools.Application, buttons: MessageBoxButton.OK,
                    image: MessageBoxImage.Error);
                return;
            }

            // Pending models with I3D 0 are new and have no stored entry to remove; their saved
            // form arrives in saveResult.Data.
            _publicNetworkIps.RemoveWhere(predicate: x => x.I3D > 0 && _listToSave.Any(predicate: y => y.I3D == x.I3D));

            _publicNetworkIps.AddRange(collection: saveResult.Data);
            PublicNetworkIPModel?.SetUnchanged();
            _listToSave.Clear();
            // Reassigning the selection reruns its setter: the flush adds nothing, as the list is
            // empty and the model unchanged, and the shown model is rebuilt from the refreshed
            // stored records with what the server returned for that address.
            if (PublicNetworkIPModel != null)
                SelectedIpAddress = SelectedIpAddress;
            _messageManager.Show(message: LocalizedStrings.PublicNetworkIpManagementViewModel_Save_Die_IP_Adressen_wurden_erfolgreich_gespeichert,
                title: LocalizedStrings.VLanSettingsViewModel_SaveVLan_Speichern_erfolgreich_, buttons: MessageBoxButton.OK,
                image: MessageBoxImage.Information);
        }

        public override async Task<bool> CanCloseAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // Clearing the shown model's change state after the flush loses no edits, as they are
            // already recorded in _listToSave.
            UpdateListToSaveWithCurrentIpModel();
            PublicNetworkIPModel?.SetUnchanged();
            // Nothing pending: the base class decides.
            if (!_listToSave.Any())
            {
                return await base.CanCloseAsync(cancellationToken);
            }

            var result = MessageManager.Show(
                message: string.Format(format: LocalizedStrings.UnsavedChanges, arg0: Environment.NewLine),
                title: LocalizedStrings.DiagramViewModel_CanClose_UngespeicherteÄnderungen,
                buttons: MessageBoxButton.YesNoCancel);

            // Cancel keeps the window open. Yes saves and closes unless saving fails; No discards
            // and closes.
            if (result == MessageBoxResult.Cancel)
                return false;
            if (result == MessageBoxResult.Yes)
            {
                await Save();
                // Save returns before clearing the pending list on a server error, so a non-empty
                // list here means the save failed and the window stays open.
                if (_listToSave.Any())
                    return false;
            }

            return true;
        }
    }
}
