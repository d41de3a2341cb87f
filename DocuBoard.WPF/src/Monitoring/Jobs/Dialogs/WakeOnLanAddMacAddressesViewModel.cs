/*
 * Drives a dialog for choosing Wake-on-LAN targets: a customer, one of its sites, individual
 * devices, or manually entered devices. Initialize must run first; it awaits three lazily loaded
 * sources together, inserts customers into Customers sorted by name, and keeps every site and
 * device in private caches. Picking a customer refills CustomerSites and Devices from those
 * caches, picking a site narrows Devices to that site, and clearing the site widens Devices back
 * to the customer. Custom devices come from a nested AddCustomDeviceViewModel dialog, and Accept
 * closes with true once any choice exists.
 */
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using RMM.Agent.Shared.MonJobs;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;
using Manager = Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Dialogs
{
    public class WakeOnLanAddMacAddressesViewModel : Screen
    {
        private ObservableCollection<CustomerPreviewDTO> _customers;
        private ObservableCollection<AssetManagementDeviceDTO> _devices;
        private ObservableCollection<CustomerSite> _customerSites;
        /// <summary>
        /// Unfiltered caches filled by LoadValues; the selection setters rebuild the visible
        /// CustomerSites and Devices from these.
        /// </summary>
        private List<CustomerSite> _initializedCustomerSites;
        private List<AssetManagementDeviceDTO> _initializedDevices;
        private bool _isLoading;
        private string _waitContent;
        private CustomerPreviewDTO _selectedCustomer;
        private CustomerSite _selectedCustomerSite;
        private List<object> _selectedDevices;
        private ObservableCollection<WakeOnLanDevice> _customWakeOnLanDevices;
        private WakeOnLanDevice _selectedCustomWakeOnLanDevice;

        public WakeOnLanAddMacAddressesViewModel()
        {
            DisplayName = LocalizedStrings.WakeOnLanAddMacAddressesViewModel_AddDeviceForWakeOnLan;

            _initializedCustomerSites = new List<CustomerSite>();
            _initializedDevices = new List<AssetManagementDeviceDTO>();

            Customers = new ObservableCollection<CustomerPreviewDTO>();
            CustomerSites = new ObservableCollection<CustomerSite>();
            Devices = new ObservableCollection<AssetManagementDeviceDTO>();
            SelectedDevices = new List<object>();
            CustomWakeOnLanDevices = new ObservableCollection<WakeOnLanDevice>();
            
            InitiateCommands();
        }
        
        public ObservableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        public CustomerPreviewDTO SelectedCustomer
        {
            get => _selectedCustomer;
            set
            {
                // The new customer is stored before the site is reset, so the SelectedCustomerSite
                // setter below already sees it and refills Devices for it; Devices is then cleared
                // again, so that extra pass leaves no duplicates.
                Set(ref _selectedCustomer, value);
                CustomerSites.Clear();
                SelectedCustomerSite = null;
                Devices.Clear();
                SelectedDevices.Clear();

                if (value != null)
                {
                    // Sites are ordered by Name, and devices by DeviceClass then ShortName; with a
                    // null customer both lists stay empty.
                    CustomerSites.AddRange(_initializedCustomerSites.Where(x => x.CustomerI3D == value.I3D).OrderBy(x => x.Name));

                    Devices.AddRange(_initializedDevices.Where(x => x.CustomerI3D == value.I3D)
                        .OrderBy(x => x.DeviceClass).ThenBy(x => x.ShortName));
                }
            }
        }

        public ObservableCollection<CustomerSite> CustomerSites
        {
            get => _customerSites;
            set => Set(ref _customerSites, value);
        }

        public CustomerSite SelectedCustomerSite
        {
            get => _selectedCustomerSite;
            set
            {
                Set(ref _selectedCustomerSite, value);
                Devices.Clear();
                SelectedDevices.Clear();

                // A site shows only its own devices; clearing the site falls back to every device
                // of the selected customer, and with neither selected Devices stays empty.
                if (value != null)
                {
                    Devices.AddRange(_initializedDevices.Where(x => x.CustomerSiteI3D == value.I3D)
                        .OrderBy(x => x.DeviceClass).ThenBy(x => x.ShortName));
                }
                else if (SelectedCustomer != null)
                {
                    Devices.AddRange(_initializedDevices.Where(x => x.CustomerI3D == SelectedCustomer.I3D)
                            .OrderBy(x => x.DeviceClass).ThenBy(x => x.ShortName));
                }
            }
        }

        public ObservableCollection<AssetManagementDeviceDTO> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        /// <summary>
        /// Holds untyped items; both selection setters clear it whenever Devices is rebuilt, so an
        /// earlier pick does not survive a filter change.
        /// </summary>
        public List<object> SelectedDevices
        {
            get => _selectedDevices;
            set => Set(ref _selectedDevices, value);
        }

        public ObservableCollection<WakeOnLanDevice> CustomWakeOnLanDevices
        {
            get => _customWakeOnLanDevices;
            set => Set(ref _customWakeOnLanDevices, value);
        }

        public WakeOnLanDevice SelectedCustomWakeOnLanDevice
        {
            get => _selectedCustomWakeOnLanDevice;
            set => Set(ref _selectedCustomWakeOnLanDevice, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public string WaitContent
        {
            get => _waitContent;
            set => Set(ref _waitContent, value);
        }

        public ICommand AddCustomDeviceCommand { get; private set; }
        public ICommand RemoveSelectedCustomDevicesCommand { get; private set; }
        public ICommand ClearCustomDevicesCommand { get; private set; }
        public ICommand AcceptCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        /// <summary>
        /// Returns this for chaining. When monJobDeviceI3D matches a cached device, the customer
        /// that owns it is preselected, which also fills that customer's sites and devices; a null
        /// or unknown id leaves nothing selected.
        /// </summary>
        public async Task<WakeOnLanAddMacAddressesViewModel> Initialize(AsyncLazy<IList<CustomerPreviewDTO>> customers,
            AsyncLazy<List<CustomerSite>> customerSites, AsyncLazy<IList<AssetManagementDeviceDTO>> devices, int? monJobDeviceI3D)
        {
            await LoadValues(customers, customerSites, devices);

            if (monJobDeviceI3D != null)
            {
                AssetManagementDeviceDTO device = _initializedDevices.FirstOrDefault(x => x.I3D == monJobDeviceI3D);
                if (device != null)
                {
                    SelectedCustomer = _customers.FirstOrDefault(x => x.I3D == device.CustomerI3D);
                }
            }

            return this;
        }

        private void InitiateCommands()
        {
            AddCustomDeviceCommand = new AsyncCommand(AddCustomDevice);
            RemoveSelectedCustomDevicesCommand = new DelegateCommand(RemoveSelectedCustomDevices, CanRemove);
            ClearCustomDevicesCommand = new DelegateCommand(ClearCustomDevices);
            AcceptCommand = new AsyncCommand(Accept, CanAccept);
            CloseCommand = new AsyncCommand(Close);
        }

        private async Task LoadValues(AsyncLazy<IList<CustomerPreviewDTO>> customers,
            AsyncLazy<List<CustomerSite>> customerSites,
            AsyncLazy<IList<AssetManagementDeviceDTO>> devices)
        {
            // All three loads start before any await, so they run concurrently; reading Result
            // afterwards does not block because WhenAll has already completed them.
            var customerValues = customers.GetValueAsync();
            var customerSiteValue = customerSites.GetValueAsync();
            var deviceValues = devices.GetValueAsync();

            IsLoading = true;
            await Task.WhenAll(customerValues, customerSiteValue, deviceValues);
            IsLoading = false;

            // Each customer is inserted by Name into the existing collection instead of replacing
            // it.
            foreach (CustomerPreviewDTO c in customerValues.Result)
                Customers.AddSorted(c, x => x.Name, false);

            // The site list is kept as the same instance the lazy source returned, while the
            // devices are copied into a new list.
            _initializedCustomerSites = customerSiteValue.Result;

            _initializedDevices = deviceValues.Result.ToList();
        }

        private async Task AddCustomDevice()
        {
            AddCustomDeviceViewModel vm = IoC.Get<AddCustomDeviceViewModel>().Initialize();

            // The dialog opens in a fixed 350 by 180 window; only a true result adds the device,
            // and false or null counts as cancel.
            if (await IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(350, 180).NoResize()) ==
                true)
                CustomWakeOnLanDevices.Add(vm.WakeOnLanDevice);
        }

        /// <summary>
        /// Removal needs a selected custom device and removes only that one entry.
        /// </summary>
        private bool CanRemove()
        {
            return SelectedCustomWakeOnLanDevice != null;
        }

        private void RemoveSelectedCustomDevices()
        {
            CustomWakeOnLanDevices.Remove(SelectedCustomWakeOnLanDevice);
        }

        private void ClearCustomDevices()
        {
            CustomWakeOnLanDevices.Clear();
        }

        private bool CanAccept()
        {
            // Any one choice is enough; for example, a selected customer with no site or devices
            // picked still enables Accept. EmptyIfNull keeps a null collection from throwing.
            return CustomWakeOnLanDevices.EmptyIfNull().Any() || SelectedDevices.EmptyIfNull().Any() || SelectedCustomerSite != null || SelectedCustomer != null;
        }

        private async Task Accept()
        {
            await TryCloseAsync(true);
        }

        private async Task Close()
        {
            await TryCloseAsync(false);
        }
    }
}
