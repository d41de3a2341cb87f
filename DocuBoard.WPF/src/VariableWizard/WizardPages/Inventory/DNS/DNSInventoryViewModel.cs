/*
 * Wizard page that finds DNS servers on the network, shows them as checkable rows and publishes
 * the names of the checked rows. The network lookup takes no credentials, and data pushed from
 * other pages is ignored. Search empties the list before work starts, fills it inside
 * WorkingState.DoWork, then pushes once. Row subscriptions drive re-pushes on edits, and Delete is
 * guarded by CanDelete, which is refreshed whenever the selection changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Imaging;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DNS;
using DocuBoard.Contracts.SNMP.Contracts;
using DocuBoard.WPF.Resources;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.DNS
{
    public class DNSInventoryViewModel : VariableWizardPage
    {
        private readonly INetworkBrowser _networkBrowser;
        private BindableCollection<DNSClassViewModel> _dnsServerList;
        private DNSClassViewModel _selectedDNSServer;

        public DNSInventoryViewModel(INetworkBrowser networkBrowser)
            : base(new BitmapImage(ResourceLinks.DNS), LocalizedStrings.DNSInventoryViewModel_DNSInventoryViewModel_DNSServer)
        {
            _networkBrowser = networkBrowser;
            DNSServerList = new BindableCollection<DNSClassViewModel>();

            // Subscribes added rows and unsubscribes removed rows so that row edits reach
            // PushInventoryData.
            DNSServerList.CollectionChanged +=
                delegate(object s, NotifyCollectionChangedEventArgs e)
                {
                    if (e.Action == NotifyCollectionChangedAction.Add)
                    {
                        foreach (var item in e.NewItems.OfType<DNSClassViewModel>())
                        {
                            item.PropertyChanged += ItemPropertyChanged;
                        }
                    }
                    if (e.Action == NotifyCollectionChangedAction.Remove)
                    {
                        foreach (var item in e.OldItems.OfType<DNSClassViewModel>())
                        {
                            item.PropertyChanged -= ItemPropertyChanged;
                        }
                    }
                };
            // Re-announces both guards because each one depends on IsWorking.
            WorkingState.IsWorkingChanged +=
                delegate(object sender, bool b)
                {
                    NotifyOfPropertyChange(() => CanSearch);
                    NotifyOfPropertyChange(() => CanCancel);
                };
        }

        /// <summary>
        /// Empty override without a base call: pushes from other pages have no effect here.
        /// </summary>
        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
        }

        public BindableCollection<DNSClassViewModel> DNSServerList
        {
            get { return _dnsServerList; }
            set { Set(ref _dnsServerList, value); }
        }

        public DNSClassViewModel SelectedDNSServer
        {
            get { return _selectedDNSServer; }
            set
            {
                Set(ref _selectedDNSServer, value);
                // CanDelete depends on the selection, so the Delete guard is re-announced with it.
                NotifyOfPropertyChange(() => CanDelete);
            }
        }

        private void PushInventoryData()
        {
            // For rows a.local checked and b.local unchecked the pushed list holds only a.local.
            var inventory = new DNSInventoryWizardData(DNSServerList.Where(f => f.IsChecked).Select(x => x.Name).ToList());
            PushData(inventory);
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PushInventoryData();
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
            // Clearing here, before the work starts, empties the list at once rather than after
            // the lookup.
            DNSServerList.Clear();

            WorkingState.DoWork(async (token, progress) =>
            {
                progress.Report(Tuple.Create(LocalizedStrings.DNSInventoryViewModel_Search_SucheDNSServer, 0));
                var dnsList = await _networkBrowser.GetDnsServerInNetworkAsync();

                foreach (var dnsServer in dnsList)
                {
                    var dnsClassViewModel = IoC.Get<DNSClassViewModel>();
                    dnsClassViewModel.Name = dnsServer;
                    // Set before Add, while still unsubscribed, so filling the list triggers no
                    // per-row pushes.
                    dnsClassViewModel.IsChecked = true;
                    DNSServerList.Add(dnsClassViewModel);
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

        public void New()
        {
            // Unchecked with a null name, so the new row does not appear in pushes until edited
            // and checked.
            DNSServerList.Add(new DNSClassViewModel());
        }

        public bool CanDelete
        {
            // Caliburn.Micro treats this property as the guard for Delete; it is false while
            // nothing is selected.
            get { return SelectedDNSServer != null; }
        }

        public void Delete()
        {
            DNSServerList.Remove(SelectedDNSServer);
            // A removal raises no row PropertyChanged, so the reduced list is pushed explicitly.
            PushInventoryData();
        }
    }
}
