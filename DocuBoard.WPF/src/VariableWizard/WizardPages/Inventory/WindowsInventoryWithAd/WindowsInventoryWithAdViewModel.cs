/*
 * Drives the wizard page that lists Windows computers found in Active Directory and lets the user
 * pick which to inventory. Search loads the computers into DevicesModel, then fetches the
 * customer's existing asset-management devices into WindowsDevices and enables the selection
 * options. Toggling an option recalculates which visible rows are checked. Every change to a row,
 * or to the speed-up parameters, pushes the checked, addressable devices to the following wizard
 * pages. The customer, domain login and directory filter come from earlier pages through
 * OnOtherPagePushData and must be present before Search runs.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.SNMP.Contracts;
using DocuBoard.DataObjects.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.ActiveDirectoryFilter;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.ActiveDirectory.DataObjects;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Inventory.DataObjects;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.WindowsInventoryWithAd
{
    /// <summary>
    /// One row in the device grid. Setters go through Set, so PropertyChanged fires only when a
    /// value really changes.
    /// </summary>
    public class SystemViewModel : PropertyChangedBase
    {
        private bool _checked;

        private string _displayName;

        private string _hostName;

        private string _ipAddresse;

        private bool _isAvailable;

        public bool Checked
        {
            get => _checked;
            set => Set(ref _checked, value);
        }

        public string Hostname
        {
            get => _hostName;
            set => Set(ref _hostName, value);
        }

        public string DisplayName
        {
            get => _displayName;
            set => Set(ref _displayName, value);
        }

        /// <summary>
        /// A null assignment bypasses Set, so clearing the address raises no change notification
        /// and triggers no re-push.
        /// </summary>
        public string? IPAddresse
        {
            get => _ipAddresse;
            set
            {
                if (value is null)
                    _ipAddresse = null;
                else
                    Set(ref _ipAddresse, value);
            }
        }

        /// <summary>
        /// A plain auto-property that raises no notification; it is read only by the server and
        /// workstation filters.
        /// </summary>
        public string? OperatingSystem { get; set; }

        public bool IsAvailable
        {
            get => _isAvailable;
            set => Set(ref _isAvailable, value);
        }
    }

    public class WindowsInventoryWithAdViewModel : VariableWizardPage
    {
        private readonly INetworkBrowser _browser;
        private readonly IActiveDirectoryService _directory;
        private readonly IAssetManagementServerService _service;
        private BindableCollection<SystemViewModel> _devicesModel;
        private bool _scanNotInventoried;
        private bool _scanDevicesPriorTo;
        private DateTime _priorTo;
        private bool _scanAllDevices;

        private bool _deviceIsOnline;

        private bool _optionsEnabled;

        private bool _onlyServer;

        private IList<AssetManagementDeviceDTO> _windowsDevices;

        private CustomerWithOrder _userSelectedCustomer;

        private InventoryWizardPageDomainLoginSelected _domainCredentials;

        private ActiveDirectoryFilterWizardData _activeDirectoryFilter;

        private bool _onlyWorkstations;

        public WindowsInventoryWithAdViewModel(INetworkBrowser browser, IActiveDirectoryService directory, IAssetManagementServerService service) : base(new BitmapImage(ResourceLinks.Windows), LocalizedStrings.WindowsSysteme)
        {
            _browser = browser;
            _directory = directory;
            _service = service;
            PriorTo = DateTime.Today;
            InventorySpeedingUpParameter = new InventorySpeedingUpParameter();
            // Changing any speed-up setting re-sends the device list, so later pages always see
            // the current parameters.
            InventorySpeedingUpParameter.PropertyChanged += (sender, args) => { PushInventoryData(); };
            WindowsDevices = new List<AssetManagementDeviceDTO>();

            DevicesModel = new BindableCollection<SystemViewModel>();
            // Hooks row property changes so that ticking a row re-pushes data. Only Add and Remove
            // actions attach or detach the handler.
            DevicesModel.CollectionChanged += (s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        foreach (var device in e.NewItems.OfType<SystemViewModel>())
                        {
                            device.PropertyChanged += OnDevicePropertyChanged;
                        }
                        break;

                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        foreach (var device in e.OldItems.OfType<SystemViewModel>())
                        {
                            device.PropertyChanged -= OnDevicePropertyChanged;
                        }
                        break;
                }
            };
        }

        /// <summary>
        /// Caches data pushed by other wizard pages: the chosen customer for LoadInventoryData,
        /// plus the domain login and directory filter for Search.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected)
            {
                var wizardPage = wizardData as InventoryWizardPageCustomerSelected;
                _userSelectedCustomer = wizardPage.Customer;
            }
            else if (wizardData is InventoryWizardPageDomainLoginSelected)
            {
                _domainCredentials = wizardData as InventoryWizardPageDomainLoginSelected;
            }
            else if (wizardData is ActiveDirectoryFilterWizardData)
            {
                _activeDirectoryFilter = wizardData as ActiveDirectoryFilterWizardData;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        /// <summary>
        /// The rows currently shown after grid filtering. Only its SystemViewModel items are used
        /// when checking or unchecking rows.
        /// </summary>
        public List<object> FilteredData { get; set; }

        public InventorySpeedingUpParameter InventorySpeedingUpParameter { get; set; }

        public BindableCollection<SystemViewModel> DevicesModel
        {
            get => _devicesModel;
            set => Set(ref _devicesModel, value);
        }

        /// <summary>
        /// This setter and the other option setters rerun the check logic only when the value
        /// actually changes.
        /// </summary>
        public bool ScanNotInventoried
        {
            get => _scanNotInventoried;
            set
            {
                if (Set(ref _scanNotInventoried, value))
                    DoChangeCheckedState();
            }
        }

        public bool ScanDevicesPriorTo
        {
            get => _scanDevicesPriorTo;
            set
            {
                if (Set(ref _scanDevicesPriorTo, value))
                    DoChangeCheckedState();
            }
        }

        public DateTime PriorTo
        {
            get => _priorTo;
            set => Set(ref _priorTo, value);
        }

        public bool ScanAllDevices
        {
            get => _scanAllDevices;
            set
            {
                if (Set(ref _scanAllDevices, value))
                    DoChangeCheckedState();
            }
        }

        public bool DeviceIsOnline
        {
            get => _deviceIsOnline;
            set
            {
                if (Set(ref _deviceIsOnline, value))
                    DoChangeCheckedState();
            }
        }

        public bool OnlyServer
        {
            get => _onlyServer;
            set
            {
                if (Set(ref _onlyServer, value))
                    DoChangeCheckedState();
            }
        }

        /// <summary>
        /// Sets the field itself and raises the notification after DoChangeCheckedState, unlike the
        /// sibling options that use Set.
        /// </summary>
        public bool OnlyWorkstations
        {
            get => _onlyWorkstations;

            set
            {
                if (value == _onlyWorkstations) return;
                _onlyWorkstations = value;
                DoChangeCheckedState();
                NotifyOfPropertyChange();
            }
        }

        public bool OptionsEnabled
        {
            get => _optionsEnabled;
            set => Set(ref _optionsEnabled, value);
        }

        public IList<AssetManagementDeviceDTO> WindowsDevices
        {
            get => _windowsDevices;
            set => Set(ref _windowsDevices, value);
        }

        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PushInventoryData();
        }

        private void PushInventoryData()
        {
            PushData(new WindowsInventoryWizardData(InventorySpeedingUpParameter, DevicesModel.Where(x => x.Checked && (!string.IsNullOrWhiteSpace(x.IPAddresse) || !string.IsNullOrWhiteSpace(x.Hostname)))
                .DistinctBy(x => new { x.IPAddresse, x.Hostname })
                .Select(x => new DeviceConnectionInformation()
                {
                    HostnameOrIpAddress = string.IsNullOrWhiteSpace(x.IPAddresse) ? x.Hostname : x.IPAddresse,
                    DisplayName = string.IsNullOrWhiteSpace(x.Hostname) ? x.IPAddresse : x.Hostname,
                }).ToList()));
        }

        /// <summary>
        /// Clears the grid and copies the domain login onto the directory service before searching.
        /// Throws if no login or filter page has pushed data yet.
        /// </summary>
        public async Task Search()
        {
            DevicesModel.Clear();
            _directory.Password = _domainCredentials.Password;
            _directory.UserName = _domainCredentials.Username;
            _directory.Domain = _domainCredentials.Domain;

            await WorkingState.DoWork(async (token, progress) =>
            {
                try
                {
                    // Results are added unchecked with their availability and OS. Null entries are
                    // skipped.
                    var result = await _directory.SearchAllComputersAsync(WorkingState.UpdateWorkingStateFromIResult(), filter: _activeDirectoryFilter.Filter);

                    foreach (var system in result.Where(x => x != null))
                    {
                        DevicesModel.Add(new SystemViewModel
                        {
                            Checked = false,
                            DisplayName = system.DisplayName,
                            Hostname = system.HostName,
                            IPAddresse = system.IpAddress,
                            IsAvailable = system.IsAvailable,
                            OperatingSystem = system.OperatingSystem
                        });
                    }
                }
                catch (Exception ex)
                {
                    // A directory failure is shown to the user instead of propagating. The
                    // inventory load below still runs.
                    IoC.Get<IMessageManager>().ShowError(
                        string.Format(LocalizedStrings.FehlerBeimAbrufenDerComputerImAD01, Environment.NewLine, ex.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            });
            
            // Not awaited, because LoadInventoryData is async void; Search can return before
            // OptionsEnabled turns true.
            LoadInventoryData(default);
        }

        /// <summary>
        /// Needs a customer from OnOtherPagePushData. The returned Data may be null, which
        /// EmptyIfNull turns into no items.
        /// </summary>
        public async void LoadInventoryData(CancellationToken token)
        {
            var devices = (await _service.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter()
            {
                CustomerI3D = _userSelectedCustomer.Customer.I3D
            })).Data;

            // Devices whose DeviceClass is one of the three listed values are skipped. Matches are
            // appended to WindowsDevices without clearing it first, and Add raises no
            // WindowsDevices property change.
            foreach (var device in devices.EmptyIfNull().Where(f => f.DeviceClass != "Asset.Linux" && f.DeviceClass != "Asset.MacOS" && f.DeviceClass != "Asset.Windows"))
            {
                WindowsDevices.Add(device);
            }

            OptionsEnabled = true;
        }

        /// <summary>
        /// Applies the options to the rows. ScanAllDevices wins outright, no options unchecks the
        /// visible rows, and otherwise the option filter decides.
        /// </summary>
        private void DoChangeCheckedState()
        {
            var filteredData = (FilteredData?.Where(x => x is SystemViewModel).Cast<SystemViewModel>()?.ToList() ?? new List<SystemViewModel>());

            // Checks only the visible rows. Rows hidden by the grid filter keep their current
            // state.
            if (ScanAllDevices)
            {
                foreach (var item in filteredData)
                {
                    item.Checked = true;
                }

                return;
            }

            if (!ScanNotInventoried && !ScanDevicesPriorTo && !DeviceIsOnline && !OnlyServer && !OnlyWorkstations)
            {
                filteredData.ForEach(x => x.Checked = false);
                return;
            }

            // GetFilteredDevices never returns null here. Every row in DevicesModel, visible or
            // not, is then checked if it passed the filter and unchecked otherwise.
            var checkedData = GetFilteredDevices(filteredData);
            if (checkedData == null || DevicesModel == null) return;

            foreach (var device in DevicesModel)
            {
                device.Checked = checkedData.Contains(device);
            }
        }

        /// <summary>
        /// Builds one predicate from the enabled options, combined with And, and applies it to the
        /// given rows. A null input yields an empty list.
        /// </summary>
        private List<SystemViewModel> GetFilteredDevices(List<SystemViewModel>? filteredData)
        {
            if (filteredData == null)
            {
                return new List<SystemViewModel>();
            }

            Func<SystemViewModel, bool> predicate = x => true;

            // Rows are kept only when no known device has a ShortName or DNSHostName equal to the
            // row's DisplayName. The comparison is case-sensitive.
            if (ScanNotInventoried)
            {
                predicate = predicate.And(systemViewModel => !WindowsDevices.Any(f => (f.ShortName?.Equals(systemViewModel.DisplayName) ?? false) || (f.DNSHostName?.Equals(systemViewModel.DisplayName) ?? false)));
            }

            // Rows are dropped when the first matching device's LastUpdate is later than PriorTo.
            // With no match or a null LastUpdate the comparison is false, so the row stays. For
            // example, LastUpdate yesterday with PriorTo today keeps the row.
            if (ScanDevicesPriorTo)
            {
                predicate = predicate.And(x => !(WindowsDevices.FirstOrDefault(f => ((f.ShortName?.Equals(x.DisplayName) ?? false) || (f.DNSHostName?.Equals(x.DisplayName) ?? false)))?.LastUpdate > PriorTo));
            }

            if (DeviceIsOnline)
            {
                predicate = predicate.And(x => x.IsAvailable);
            }

            // Matches "server" in the operating system text regardless of case. A null OS excludes
            // the row.
            if (OnlyServer)
            {
                predicate = predicate.And(x => x.OperatingSystem?.ToLower().Contains("server") ?? false);
            }

            // Workstations must mention "windows" and not "server". A null OS fails the test.
            if (OnlyWorkstations)
            {
                predicate = predicate.And(x => !(x.OperatingSystem?.ToLower().Contains("server") ?? false) 
                                               && (x.OperatingSystem?.ToLower().Contains("windows") ?? false));
            }

            return filteredData.Where(predicate).ToList();
        }

        /// <summary>
        /// Adds a blank manual row, already ticked. Until an IP or hostname is entered,
        /// PushInventoryData leaves it out.
        /// </summary>
        public void Add()
        {
            DevicesModel.Add(new SystemViewModel
            {
                Checked = true,
                DisplayName = string.Empty,
                Hostname = string.Empty,
                IPAddresse = string.Empty,
                IsAvailable = true
            });
        }

        /// <summary>
        /// Resolves a row's Hostname to an address. Literal IPs are returned normalised, and
        /// otherwise DNS is queried. When DNS returns several addresses the second is used, else
        /// the first. Any failure, including an empty address list, is logged and gives an empty
        /// string.
        /// </summary>
        public string GetIp(SystemViewModel source)
        {
            try
            {
                if (IPAddress.TryParse(source.Hostname, out var address))
                {
                    return address.ToString();
                }

                var ipHostInfo = Dns.GetHostEntry(source.Hostname);
                if (ipHostInfo.AddressList.Length > 1)
                {
                    return ipHostInfo.AddressList[1].ToString();
                }

                return ipHostInfo.AddressList[0].ToString();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(ex);
                return string.Empty;
            }
        }
    }
}
