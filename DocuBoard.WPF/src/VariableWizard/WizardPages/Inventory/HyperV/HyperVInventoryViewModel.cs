/*
 * Collects Hyper-V hosts entered by the user, each with its own login, and publishes the checked
 * ones to the other wizard pages. Other pages supply the domain login, used as the default for new
 * hosts, and the selected customer. The customer must be set before activation, when the
 * customer's DHCP configuration is looked up. The collection handler republishes on any change to
 * the list, and each host's PropertyChanged also republishes. TestConnection pings every host in
 * parallel.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.HyperV;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.HyperV
{
    public class HypervInventoryViewModel : VariableWizardPage
    {
        private readonly IAssetManagementDhcpServerService _dhcpServerService;
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        private ObservableCollection<HyperVHostViewModel> _hosts;
        private HyperVHostViewModel _selectedHost;
        private CustomerWithOrder _userSelectedCustomer;

        public HypervInventoryViewModel(IAssetManagementDhcpServerService dhcpServerService)
            : base(new BitmapImage(ResourceLinks.HyperV), LocalizedStrings.HypervViewModel_HypervViewModel_Hyper_VInventarisierung)
        {
            _dhcpServerService = dhcpServerService;

            Hosts = new BindableCollection<HyperVHostViewModel>();
            // Subscribes to hosts on Add and unsubscribes on Remove. Unlike the other inventory
            // pages, it pushes after every collection change, whatever the action.
            Hosts.CollectionChanged += (sender, args) =>
                {
                    if (args.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                    {
                        foreach (var item in args.NewItems.OfType<HyperVHostViewModel>())
                        {
                            item.PropertyChanged += HyperVServerPropertyChanged;
                        }
                    }

                    if (args.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                    {
                        foreach (var item in args.OldItems.OfType<HyperVHostViewModel>())
                        {
                            item.PropertyChanged -= HyperVServerPropertyChanged;
                        }
                    }

                    PushInventoryData();
                };
        }

        public ObservableCollection<HyperVHostViewModel> Hosts
        {
            get => _hosts;
            set => Set(ref _hosts, value);
        }

        public HyperVHostViewModel SelectedHost
        {
            get => _selectedHost;
            set => Set(ref _selectedHost, value);
        }

        public bool CanSearchHyperVHosts { get; private set; }

        private void PushInventoryData()
        {
            // Only checked hosts are sent. The IP doubles as display name and target, and each
            // host carries its own username, password and domain as the alternative login.
            var results = Hosts.Where(f => f.IsChecked).Select(x => new DeviceConnectionInformation
            {
                DisplayName = x.IP,
                HostnameOrIpAddress = x.IP,
                AlternativeLoginUserPassword = x.Password,
                AlternativeLoginUser = x.Username,
                AlternativeLoginDomain = x.Domain
            }).ToList();
            PushData(new HypervInventoryWizardData(results));
        }

        private void HyperVServerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PushInventoryData();
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Keeps the domain login and the selected customer. Any other data is only forwarded
            // to the base class.
            if (wizardData is InventoryWizardPageDomainLoginSelected selectedCredential)
            {
                _adDomainCredentials = selectedCredential;
            }
            else if (wizardData is InventoryWizardPageCustomerSelected selectedCustomer)
            {
                _userSelectedCustomer = selectedCustomer.Customer;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        protected override Task OnActivateAsync(CancellationToken token)
        {
            // Needs a customer pushed earlier. CanSearchHyperVHosts only becomes true when the
            // service returns a non-null result, and nothing here sets it back to false.
            var rest = _dhcpServerService.GetAllAssetManagementDhcpServerConfigurationByCustomer(_userSelectedCustomer.Customer.I3D);
            if (rest != null)
            {
                CanSearchHyperVHosts = true;
            }

            return Task.CompletedTask;
        }

        public async Task TestConnection()
        {
            var availabilityTasks = new List<Task>();

            // Starts one thread-pool task per host, so the pings run concurrently. Available is
            // assigned on those threads, and the resulting PropertyChanged and push run there too.
            foreach (var host in Hosts)
            {
                availabilityTasks.Add(Task.Run(() =>
                {
                    // A blank IP is marked unavailable without sending a ping.
                    if (string.IsNullOrWhiteSpace(host.IP))
                    {
                        host.Available = false;
                        return;
                    }

                    host.Available = Utility.Ping(host.IP);
                }));
            }

            await Task.WhenAll(availabilityTasks);
        }

        public void NewHyperVHost()
        {
            // Creates the collection if Hosts was set to null. A collection made here has not had
            // the constructor's CollectionChanged handler attached.
            if (Hosts == null)
            {
                Hosts = new BindableCollection<HyperVHostViewModel>();
            }

            // The new host starts checked and copies the domain login if one has arrived.
            // Otherwise its username, password and domain stay null.
            var hyperVHostViewModel = new HyperVHostViewModel
            {
                Username = _adDomainCredentials?.Username,
                Password = _adDomainCredentials?.Password,
                Domain = _adDomainCredentials?.Domain,
                IsChecked = true
            };

            Hosts.Add(hyperVHostViewModel);
            PushInventoryData();
        }

        public void DeleteHyperVHost()
        {
            // Without a selection nothing happens. Removing a host triggers the collection
            // handler, which unsubscribes it and republishes.
            if (SelectedHost != null)
            {
                Hosts.Remove(SelectedHost);
            }
        }
    }
}
