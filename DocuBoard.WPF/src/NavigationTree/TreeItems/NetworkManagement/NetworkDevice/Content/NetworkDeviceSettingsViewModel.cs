/*
 * Lets the user view and edit one network device, save it, and update its place in the navigation
 * tree. Initialize stores the device, its sibling devices, VLANs and tree nodes. The first
 * OnActivateAsync loads the full device record and the customer lists, then builds the device-kind
 * choices from the siblings. SaveNetworkDevice sends the edited model to the network service and
 * syncs the shared device list with the result. It then replaces the old tree node with a new one
 * under the category that matches the device kind. The IP address commands add an address through
 * a dialog or remove the selected one.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.CustomCategory;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice.Content
{
    public class NetworkDeviceSettingsViewModel : Screen
    {
        #region Fields

        /// <summary>
        /// The model bound to the view. Its setter moves the PropertyChanged subscription, so only
        /// the current model refreshes Header.
        /// </summary>
        private NetworkDeviceModel _networkDevice;
        private List<AssetManagementVLanDTO> _vLans;
        private readonly IAssetManagementNetworkService _networkService;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Holds the list passed to Initialize by reference. It supplies the device-kind choices,
        /// is changed in place on save, and is handed on to the new tree items.
        /// </summary>
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;
        private string _selectedIpAddress;
        private BindableCollection<string> _deviceKinds;
        /// <summary>
        /// The model passed to Initialize. Its I3D drives the load, and it is shown until the full
        /// record arrives or stays in use if none is found.
        /// </summary>
        private NetworkDeviceModel _initialNetworkDevice;
        private string _waitContent;
        private bool _isLoading;
        private BindableCollection<CustomerModel> _customers;
        /// <summary>
        /// Customer I3Ds that have asset-management entries. These limit the customer list while
        /// ShowAllCustomer is false.
        /// </summary>
        private List<int> _inventoriedCustomerI3Ds;
        private List<AccountSearchItemDTO> _allActiveCustomers;
        private bool _showAllCustomer;
        /// <summary>
        /// Set by LoadData. Once it is non-null, OnActivateAsync skips loading on later
        /// activations.
        /// </summary>
        private AssetManagementNetworkDeviceDTO _fullNetworkDevice;
        private NetworkDeviceRootTreeItemViewModel _parentRootTreeItem;
        private NetworkDeviceTreeItemViewModel _treeItem;
        private bool _reloadTreeAfterSave;

        #endregion Fields

        #region Properties

        public NetworkDeviceModel NetworkDevice
        {
            get => _networkDevice;
            set
            {
                // The old model is detached first, so edits to a model that was replaced no longer
                // raise Header changes here.
                if (_networkDevice != null)
                {
                    _networkDevice.PropertyChanged -= NetworkDeviceOnPropertyChanged;
                }
                Set(ref _networkDevice, value);

                if (_networkDevice != null)
                {
                    _networkDevice.PropertyChanged += NetworkDeviceOnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Built from the same three fields that CanSave checks. NetworkDeviceOnPropertyChanged
        /// raises its change notification when any of them changes.
        /// </summary>
        public string Header => string.Format(LocalizedStrings.NetworkDeviceSettingsViewModel_Header_Gerät___0____1_____2__, NetworkDevice.Name, NetworkDevice.DeviceKind, NetworkDevice.MacAddress);

        public string SelectedIPAddress
        {
            get => _selectedIpAddress;
            set => Set(ref _selectedIpAddress, value);
        }

        public BindableCollection<string> DeviceKinds
        {
            get => _deviceKinds;
            set => Set(ref _deviceKinds, value);
        }

        public string WaitContent
        {
            get => _waitContent;
            set => Set(ref _waitContent, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public BindableCollection<CustomerModel> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        public bool ShowAllCustomer
        {
            get => _showAllCustomer;
            set
            {
                // The customer list is rebuilt on every set, even when the value is unchanged,
                // because the filter in CreateCustomerList reads this flag.
                Set(ref _showAllCustomer, value);
                CreateCustomerData();
            }
        }

        public bool ReloadTreeAfterSave
        {
            get => _reloadTreeAfterSave;
            set => Set(ref _reloadTreeAfterSave, value);
        }

        public ICommand SaveNetworkDeviceCommand { get; set; }
        public ICommand AddNewIpAddressCommand { get; set; }
        public ICommand DeleteIpAddressCommand { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Services come from the IoC container. The lists start empty, and Initialize must supply
        /// the device and the tree nodes before activation uses them.
        /// </summary>
        public NetworkDeviceSettingsViewModel()
        {
            _networkService = IoC.Get<IAssetManagementNetworkService>();
            _messageManager = IoC.Get<IMessageManager>();

            _networkDevices = new List<AssetManagementNetworkDeviceDTO>();
            _vLans = new List<AssetManagementVLanDTO>();
            _allActiveCustomers = new List<AccountSearchItemDTO>();

            _inventoriedCustomerI3Ds = new List<int>();

            DeviceKinds = new BindableCollection<string>();
            Customers = new BindableCollection<CustomerModel>();

            InitiateCommands();
        }
        #endregion

        #region EventHandlers
        private void NetworkDeviceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(NetworkDevice.Name) ||
                e.PropertyName == nameof(NetworkDevice.DeviceKind) ||
                e.PropertyName == nameof(NetworkDevice.MacAddress))
            {
                NotifyOfPropertyChange(() => Header);
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Only stores references and returns this for chaining. No data is loaded until the screen
        /// is activated.
        /// </summary>
        public NetworkDeviceSettingsViewModel Initialize(NetworkDeviceModel networkDevice, List<AssetManagementNetworkDeviceDTO> networkDevices, List<AssetManagementVLanDTO> vLans,
            NetworkDeviceRootTreeItemViewModel parentRootTreeItem, NetworkDeviceTreeItemViewModel networkDeviceTreeItem)
        {
            _initialNetworkDevice = networkDevice;
            _networkDevices = networkDevices;
            _vLans = vLans;
            _parentRootTreeItem = parentRootTreeItem;
            _treeItem = networkDeviceTreeItem;

            return this;
        }

        private void InitiateCommands()
        {
            // The save command stays disabled while CanSave returns false.
            SaveNetworkDeviceCommand = new AsyncCommand(SaveNetworkDevice, CanSave);
            AddNewIpAddressCommand = new AsyncCommand(AddIpAddress);
            DeleteIpAddressCommand = new DelegateCommand(DeleteIpAddress, CanDelete);
        }

        /// <summary>
        /// Loads once per instance. An activation after a successful load keeps the current edits
        /// instead of reloading.
        /// </summary>
        protected override async Task OnActivateAsync(CancellationToken token)
        {
            if (_fullNetworkDevice != null)
            {
                return;
            }

            WaitContent = LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Lade_Daten____;
            IsLoading = true;

            // Shows the initial model while loading, so the Header and fields have values during
            // the wait.
            NetworkDevice = _initialNetworkDevice;

            await LoadData();

            // If the load found no matching record, the initial model stays in use.
            if (_fullNetworkDevice != null)
            {
                NetworkDevice = new NetworkDeviceModel(_fullNetworkDevice);
            }

            CreateDeviceKindsList();
            // Replaces DeviceKind with the matching entry from DeviceKinds. If no sibling has that
            // kind, FirstOrDefault yields null and saving is blocked until a kind is picked. For
            // example, a device of kind "Switch" whose siblings are all "Router" ends up with a
            // null kind.
            NetworkDevice.DeviceKind = DeviceKinds.FirstOrDefault(x => x.Equals(NetworkDevice.DeviceKind));

            IsLoading = false;
        }
        #endregion Initialization

        #region Methods
        /// <summary>
        /// Fetches the single device by its I3D with all information loaded, then fills both
        /// customer lists. Each customer list is fetched only while it is still empty.
        /// </summary>
        private async Task LoadData()
        {
            var networkDeviceRequest = await _networkService.GetNetworkDevicesByFilter(new AssetManagementNetworkDeviceFilter
            {
                I3Ds = _initialNetworkDevice.I3D.ObjectToList(),
                LoadAllInformation = true
            });

            _fullNetworkDevice = networkDeviceRequest.Data.FirstOrDefault();

            if (!_inventoriedCustomerI3Ds.Any())
            {
                var customerService = IoC.Get<ICustomerService>();

                var getCustomerI3ds = await customerService.SearchCustomersWithAssetManagementEntrys();

                _inventoriedCustomerI3Ds = getCustomerI3ds.Data.Select(x => x.I3D).ToList();
            }

            if (!_allActiveCustomers.Any())
            {
                var customerService = IoC.Get<ICustomerService>();

                // Asks for one page of int.MaxValue entries, so all active customer accounts
                // arrive in one request.
                var customers = await customerService.SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest
                {
                    Filter = new AccountSearchFilter
                    {
                        IsActive = true,
                        AccountType = AccountType.Customer
                    },
                    EntriesPerPage = int.MaxValue,
                    Page = 1
                });

                _allActiveCustomers = customers.Data.Result.ToList();
            }

            CreateCustomerData();
        }

        /// <summary>
        /// Maps active accounts to CustomerModel, using the customer number as CustomerI3D.
        /// Accounts without a customer number are left out.
        /// </summary>
        private void CreateCustomerData()
        {
            // Clearing first keeps repeated calls, such as toggling ShowAllCustomer, from adding
            // duplicates.
            Customers.Clear();

            if (!_allActiveCustomers.Any())
            {
                return;
            }
            List<CustomerModel> customers = new List<CustomerModel>();
            foreach (var customer in _allActiveCustomers)
            {
                if (customer.CustomerNumber.HasValue)
                {
                    customers.Add(new CustomerModel(customer.CustomerNumber.Value, customer.AccountName));
                }
            }
            CreateCustomerList(customers);

            // A missing assignment is treated as 0 for the lookup. If no listed customer matches,
            // the assignment is left as it was.
            int customerAssignmentI3D = NetworkDevice.CustomerAssignmentI3D ?? 0;

            var selectedCustomer = Customers.FirstOrDefault(x => x.CustomerI3D == customerAssignmentI3D);

            if (selectedCustomer != null)
            {
                NetworkDevice.CustomerAssignmentI3D = selectedCustomer.CustomerI3D;
            }
        }

        /// <summary>
        /// With ShowAllCustomer set, every mapped customer is listed by name. Otherwise only those
        /// whose number is in the inventoried list are shown, also sorted by name.
        /// </summary>
        private void CreateCustomerList(List<CustomerModel> customers)
        {
            if (ShowAllCustomer)
            {
                Customers.AddRange(customers.OrderBy(x => x.CustomerName));

                return;
            }

            Customers.AddRange(customers.Where(x => _inventoriedCustomerI3Ds.Contains(x.CustomerI3D)).OrderBy(x => x.CustomerName));
        }

        /// <summary>
        /// The choices come only from the kinds already used by sibling devices. A null or empty
        /// sibling list leaves the choices empty.
        /// </summary>
        private void CreateDeviceKindsList()
        {
            DeviceKinds.Clear();

            if (_networkDevices == null)
            {
                return;
            }

            if (!_networkDevices.Any())
            {
                return;
            }

            // Blank kinds are skipped, so they never become a choice.
            foreach (var device in _networkDevices.DistinctBy(x => x.DeviceKind)) //Only into each deviceKind once
            {
                if(!string.IsNullOrWhiteSpace(device.DeviceKind))
                    DeviceKinds.Add(device.DeviceKind);
            }
        }

        private bool CanSave()
        {
            return !String.IsNullOrWhiteSpace(NetworkDevice.Name) &&
                !String.IsNullOrWhiteSpace(NetworkDevice.DeviceKind) &&
                !String.IsNullOrWhiteSpace(NetworkDevice.MacAddress);
        }

        public async Task SaveNetworkDevice()
        {
            WaitContent = LocalizedStrings.NetworkDeviceSettingsViewModel_SaveNetworkDevice_Speichere_Netzwerkgerät____;
            IsLoading = true;

            // An existing device's old DTO is removed here so that adding the saved DTOs below
            // leaves one entry for it. New devices, with an I3D of 0 or less, skip this step.
            if (NetworkDevice.I3D > 0)
            {
                _networkDevices.Remove(_networkDevices.FirstOrDefault(x => x.I3D == NetworkDevice.I3D));
            }

            var saveResult = await _networkService.SaveOrUpdateNetworkDevicesByFilter(NetworkDevice.ToDto().ObjectToList());

            if (saveResult.IsError)
            {
                _messageManager.ShowError(string.Format(
                                              LocalizedStrings
                                                 .NetworkDeviceSettingsViewModel_SaveNetworkDevice_Beim_Speichern_des_Netzwerk_Geräts__2__ist_folgender_Fehler_aufgetreten__0__1_,
                                              Environment.NewLine,
                                              saveResult.Message,
                                              NetworkDevice.Name), LocalizedStrings.Error);
                IsLoading = false;

                return;
            }

            // The saved DTOs go into the same shared list that is passed to the new tree item and
            // category below.
            _networkDevices.AddRange(saveResult.Data);

            // Only the first returned DTO updates the model.
            NetworkDevice.UpdateFromDto(saveResult.Data.FirstOrDefault());
            // The saved customer assignment is kept only if that customer is in the current
            // Customers list; otherwise it becomes null. For example, with ShowAllCustomer off and
            // a customer who is not inventoried, the assignment is cleared.
            NetworkDevice.CustomerAssignmentI3D = Customers.FirstOrDefault(x => x.CustomerI3D == saveResult.Data.FirstOrDefault().CustomerAssignmentI3D)?.CustomerI3D;

            // The custom-category child is added only when the tree item has no children yet.
            if (!_treeItem.Children.Any()) //Was not configurated in inventory
            {
                _treeItem.Children.Add(IoC.Get<CustomCategoryColumnTreeItemViewModel>().Initialize(NetworkDevice.I3D, AssetManagementCustomCategoryObjectKind.Network,
                    NetworkDevice.CustomerI3D, LocalizedStrings.Network));
            }

            _messageManager.Show(string.Format(
                                     LocalizedStrings.NetworkDeviceSettingsViewModel_SaveNetworkDevice_Das_Netzwerk_Gerät__0__wurde_erfolgreich_gespeichert,
                                     NetworkDevice.Name), LocalizedStrings.NetworkDeviceSettingsViewModel_SaveNetworkDevice_Speichern_erfolgreich_,
                                 MessageBoxButton.OK, MessageBoxImage.Asterisk);

            // Looks for a category node directly under the root whose name equals the device kind,
            // ignoring case. "switch" and "Switch" therefore share one category.
            var networkDeviceCategories = _parentRootTreeItem.Children.Where(x => x is NetworkDeviceCategoryTreeItemViewModel).Cast<NetworkDeviceCategoryTreeItemViewModel>().ToList();
            var existingNetworkDeviceCategory =
                networkDeviceCategories.FirstOrDefault(
                    x => x.CategoryName.Equals(NetworkDevice.DeviceKind, StringComparison.InvariantCultureIgnoreCase));

            // A fresh tree item is built from the saved model and takes the old item's place in
            // the tree.
            var newTreeItem = IoC.Get<NetworkDeviceTreeItemViewModel>().Initialize(NetworkDevice.CustomerI3D,
                NetworkDevice.CustomerSiteI3D,
                _networkDevices,
                _vLans,
                NetworkDevice,
                _parentRootTreeItem);

            // The old item either hangs directly under the root or sits inside a category node.
            // Both branches file the new item under the matching category, creating one if needed,
            // and differ only in how they detach the old item.
            if (_parentRootTreeItem.Children.Contains(_treeItem))
            {
                if (existingNetworkDeviceCategory == null)
                {
                    var newCategory =
                        IoC.Get<NetworkDeviceCategoryTreeItemViewModel>().Initialize(_parentRootTreeItem,
                            NetworkDevice.DeviceKind,
                            NetworkDevice.CustomerI3D,
                            NetworkDevice.CustomerSiteI3D,
                            _networkDevices,
                            _vLans);

                    newCategory.Children.Add(newTreeItem);

                    _parentRootTreeItem.Children.Add(newCategory);
                }
                else
                {
                    existingNetworkDeviceCategory.Children.Add(newTreeItem);
                }

                _parentRootTreeItem.Children.Remove(_treeItem); //Remove old networkDeviceTreeItem from RootTreeItem
            }
            else
            {
                if (existingNetworkDeviceCategory == null)
                {
                    var newCategory =
                        IoC.Get<NetworkDeviceCategoryTreeItemViewModel>().Initialize(_parentRootTreeItem,
                            NetworkDevice.DeviceKind,
                            NetworkDevice.CustomerI3D,
                            NetworkDevice.CustomerSiteI3D,
                            _networkDevices,
                            _vLans);

                    newCategory.Children.Add(newTreeItem);

                    _parentRootTreeItem.Children.Add(newCategory);

                }
                else
                {
                    existingNetworkDeviceCategory.Children.Add(newTreeItem);
                }

                // The old item is taken out of its category, and the category is removed if that
                // leaves it empty. For example, changing the only "Router" device to "Switch"
                // removes the "Router" category.
                var category = _treeItem.GetParent<NetworkDeviceCategoryTreeItemViewModel>();
                category.Children.Remove(_treeItem);

                if (!category.Children.Any())
                {
                    _parentRootTreeItem.Children.Remove(category);
                }
            }

            // Either reloads the whole tree through the old item, or selects the new item so the
            // tree shows the saved device.
            if (ReloadTreeAfterSave)
            {
                await _treeItem.ReloadTree();
            }
            else
                newTreeItem.IsSelected = true;

            IsLoading = false;
        }

        private async Task AddIpAddress()
        {
            // A fixed-size dialog of 450 by 135 that cannot be resized.
            var windowSettings = WindowSettings.WithSize(450, 135, 450, 135).MaxSize(450, 135).NoResize();
            var viewModel = new AddNewIpAddressViewModel();

            var dialogResult = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, windowSettings);

            // The dialog result is a bool?, so both null and false count as a cancel.
            if (dialogResult != true)
            {
                return;
            }

            if (String.IsNullOrWhiteSpace(viewModel.IpAddress))
            {
                return;
            }

            // The address is added without any format or duplicate check.
            NetworkDevice.IPAddresses.Add(viewModel.IpAddress);
        }

        /// <summary>
        /// Keeps the delete command disabled until an address is selected.
        /// </summary>
        private bool CanDelete()
        {
            return !string.IsNullOrWhiteSpace(SelectedIPAddress);
        }

        private void DeleteIpAddress()
        {
            if (string.IsNullOrWhiteSpace(SelectedIPAddress))
            {
                return;
            }

            NetworkDevice.IPAddresses.Remove(SelectedIPAddress);
        }
        #endregion
    }
}
