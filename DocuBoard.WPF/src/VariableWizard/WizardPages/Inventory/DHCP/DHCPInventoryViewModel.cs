/*
 * Wizard page that finds DHCP servers on the network, shows them as checkable rows, and publishes
 * the names of the checked rows to the rest of the wizard. Domain credentials arrive from another
 * page through OnOtherPagePushData and are handed to the network search, or nulls are handed over
 * if none have arrived. Search refills the list inside WorkingState.DoWork and pushes the data
 * once that work ends. Every row added to the list is subscribed so that any change on it
 * re-pushes the checked names, and removed rows are unsubscribed.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Imaging;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DHCP;
using DocuBoard.Contracts.SNMP.Contracts;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.WPF.Resources;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.DHCP
{
    public class DHCPInventoryViewModel : VariableWizardPage
    {
        private readonly INetworkBrowser _networkBrowser;
        private BindableCollection<DHCPClassViewModel> _dhcpServerList;
        private DHCPClassViewModel _selectedDHCPServer;
        /// <summary>
        /// Stays null until a domain-login push arrives; the null-conditional reads in Search then
        /// pass null domain, user and password.
        /// </summary>
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;

        public DHCPInventoryViewModel(INetworkBrowser networkBrowser) : base(
            new BitmapImage(ResourceLinks.DHCP_Server), LocalizedStrings.InventoryAnalyserViewModel_LoadDHCPst_DHCPServer)
        {
            _networkBrowser = networkBrowser;
            // CanSearch and CanCancel both read IsWorking, so they are re-announced each time work
            // starts or stops.
            WorkingState.IsWorkingChanged += WorkingStateOnIsWorkingChanged;
            DHCPServerList = new BindableCollection<DHCPClassViewModel>();
            // Only Add and Remove actions are handled; other actions change no subscriptions.
            DHCPServerList.CollectionChanged += delegate(object s, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems.OfType<DHCPClassViewModel>())
                    {
                        item.PropertyChanged += OnItemPropertyChanged;
                    }
                }
                if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (var item in e.OldItems.OfType<DHCPClassViewModel>())
                    {
                        item.PropertyChanged -= OnItemPropertyChanged;
                    }
                }
            };
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Only the domain-login data is kept; every push, of any type, still goes on to the
            // base.
            if (wizardData is InventoryWizardPageDomainLoginSelected)
            {
                _adDomainCredentials = wizardData as InventoryWizardPageDomainLoginSelected;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        public BindableCollection<DHCPClassViewModel> DHCPServerList
        {
            get { return _dhcpServerList; }
            set { Set(ref _dhcpServerList, value); }
        }

        public DHCPClassViewModel SelectedDHCPServer
        {
            get { return _selectedDHCPServer; }
            set { Set(ref _selectedDHCPServer, value); }
        }

        private void WorkingStateOnIsWorkingChanged(object sender, bool b)
        {
            NotifyOfPropertyChange(() => CanSearch);
            NotifyOfPropertyChange(() => CanCancel);
        }

        public bool CanSearch
        {
            get
            {
                return !WorkingState.IsWorking;
            }
        }
        public void Search()
        {
            WorkingState.DoWork(async (token, progress) =>
            {
                // Reports the search message with a progress value of 0.
                progress.Report(Tuple.Create(LocalizedStrings.DHCPInventoryViewModel_Search_SucheDHCPServer, 0));

                var dhcpList = await _networkBrowser.GetDhcpServerInNetworkAsync(_adDomainCredentials?.Domain, _adDomainCredentials?.Username, _adDomainCredentials?.Password);

                // The list is cleared only after the lookup returns, so the old rows stay visible
                // while it runs.
                DHCPServerList.Clear();

                foreach (var dhcpServer in dhcpList)
                {
                    var dhcpClassViewModel = IoC.Get<DHCPClassViewModel>();
                    dhcpClassViewModel.Name = dhcpServer;
                    // IsChecked is set before Add, while the row is not yet subscribed, so no push
                    // occurs per row; new rows start checked so every found server is included by
                    // default.
                    dhcpClassViewModel.IsChecked = true;
                    DHCPServerList.Add(dhcpClassViewModel);
                }

            }).ContinueWith(task => PushInventoryData());
        }

        public bool CanCancel
        {
            get { return WorkingState.IsWorking; }
        }

        public void Cancel()
        {
            WorkingState.CancelWork();
        }

        public void NewDHCPServer()
        {
            // A blank row is unchecked with a null name, so it adds nothing to the pushed list
            // until edited and checked.
            DHCPServerList.Add(new DHCPClassViewModel());
        }

        public void DeleteDHCPServer()
        {
            // Removes nothing when no row is selected.
            DHCPServerList.Remove(SelectedDHCPServer);
            // Removing a row raises no item PropertyChanged, so the push must be made here.
            PushInventoryData();
        }

        private void PushInventoryData()
        {
            // For rows A checked, B unchecked, C checked the pushed list is A, C; a checked row
            // with no name contributes null.
            var inventory = new DHCPInventoryWizardData(DHCPServerList.Where(f => f.IsChecked).Select(x => x.Name).ToList());
            PushData(inventory);
        }

        /// <summary>
        /// Any property of any row, Name as well as IsChecked, triggers a full re-push of the
        /// checked names.
        /// </summary>
        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PushInventoryData();
        }
    }
}
