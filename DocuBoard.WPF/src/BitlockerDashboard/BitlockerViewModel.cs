/*
 * Drives a dashboard screen that loads customers with asset management entries and all customer
 * sites from web services, builds a customer tree from them and shows encryption details for the
 * device node the user selects. Initialize has to run first, because it fills _customers and
 * _customerSites, which CreateTree, DoSearch and OpenConfiguration read without a null check. Each
 * change of SearchText rebuilds the whole tree from those cached lists and then prunes it. A
 * version counter lets only the newest search prune. Selecting a device node fills LogicalDevices
 * and the protection, authentication and inventory texts; selecting any other node clears them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.Bitlocker;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration;
using DocuBoard.WPF.Views.BitlockerDashboard.Tree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.BitlockerDashboard
{
    public class BitlockerViewModel : Screen
    {
        /// <summary>
        /// Root customer nodes, inserted in DisplayText order through AddSorted.
        /// </summary>
        private BindableCollection<BitlockerDashboardCustomerTreeItem> _treeItems;
        private string                                                 _searchText;
        /// <summary>
        /// Raised by every DoSearch call, so a search whose rebuild finishes after a newer search
        /// began can tell that it is stale.
        /// </summary>
        private int                                                    _searchVersion;

        private string                                     _waitContent;
        private bool                                       _isLoading;
        private TreeItemViewModel                          _selectedTreeItem;

        private BindableCollection<AssetManagementLogicalDeviceDTO> _logicalDevices;
        private string                                              _protectionStatus;
        private string                                              _bitlockerAuthentication;
        private string                                              _lastInventoried;

        /// <summary>
        /// Cached by LoadData and reused by every tree rebuild and by the configuration window, so
        /// searches do not query the services again.
        /// </summary>
        private IList<CustomerPreviewDTO>           _customers;
        private List<CustomerSiteDTO>               _customerSites;

        public BitlockerViewModel()
        {
            InitiateCommands();

            // Both collections are created once here and later only cleared and refilled, so
            // bindings keep the same instances.
            TreeItems = new BindableCollection<BitlockerDashboardCustomerTreeItem>();

            LogicalDevices = new BindableCollection<AssetManagementLogicalDeviceDTO>();
            DisplayName    = LocalizedStrings.BitlockerViewModel_BitlockerViewModel_BitlockerManagement;
        }

        public BindableCollection<BitlockerDashboardCustomerTreeItem> TreeItems
        {
            get => _treeItems;
            set
            {
                Set(ref _treeItems, value);
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                Set(ref _searchText, value);
                // DoSearch is not awaited, so the setter returns before the tree is rebuilt, and
                // each keystroke starts its own rebuild.
                DoSearch();
            }
        }

        public string WaitContent
        {
            get => _waitContent;
            set
            {
                Set(ref _waitContent, value);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                Set(ref _isLoading, value);
            }
        }

        public TreeItemViewModel SelectedTreeItem
        {
            get => _selectedTreeItem;
            set
            {
                // A null selection is ignored, so the previously selected node and its details
                // stay in place.
                if (value == null)
                {
                    return;
                }

                _selectedTreeItem = value;

                if (_selectedTreeItem is BitlockerDashboardDeviceTreeItemViewModel deviceTreeItemViewModel)
                {
                    CreateGrid(deviceTreeItemViewModel);
                    SetProtectionStatus(deviceTreeItemViewModel);
                    SetAuthentication(deviceTreeItemViewModel);
                    LastInventoried = deviceTreeItemViewModel.Device.LastUpdate.ToString();
                }
                else
                {
                    LogicalDevices.Clear();
                    ProtectionStatus = "";
                    BitlockerAuthentication = "";
                    LastInventoried = "";
                }

                // Raised by hand because the setter writes the field directly instead of going
                // through Set.
                NotifyOfPropertyChange();
                NotifyOfPropertyChange(() => TreeItems);
                NotifyOfPropertyChange(() => LogicalDevices);
                NotifyOfPropertyChange(() => ProtectionStatus);
                NotifyOfPropertyChange(() => BitlockerAuthentication);
                NotifyOfPropertyChange(() => LastInventoried);
            }
        }

        public string ProtectionStatus
        {
            get => _protectionStatus;
            set
            {
                Set(ref _protectionStatus, value);
            }
        }

        public BindableCollection<AssetManagementLogicalDeviceDTO> LogicalDevices
        {
            get => _logicalDevices;
            set
            {
                Set(ref _logicalDevices, value);
            }
        }

        public string BitlockerAuthentication
        {
            get => _bitlockerAuthentication;
            set
            {
                Set(ref _bitlockerAuthentication, value);
            }
        }

        public string LastInventoried
        {
            get => _lastInventoried;
            set
            {
                Set(ref _lastInventoried, value);
            }
        }

        #region Commands

        public ICommand ClearSearchTextCommand { get; set; }

        public ICommand OpenConfigurationCommand { get; set; }

        #endregion
        
        #region functions

        /// <summary>
        /// Neither DelegateCommand gets a can-execute predicate, so both commands are always
        /// enabled.
        /// </summary>
        private void InitiateCommands()
        {
            OpenConfigurationCommand = new DevExpress.Mvvm.DelegateCommand(OpenConfiguration);

            ClearSearchTextCommand = new DevExpress.Mvvm.DelegateCommand(ClearSearchText);
        }

        /// <summary>
        /// Shows the busy indicator for the whole load; IsLoading is reset even if LoadData
        /// throws.
        /// </summary>
        public async Task Initialize()
        {
            WaitContent = LocalizedStrings.LadeDaten;
            IsLoading   = true;

            try
            {
                await LoadData();
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Customers and sites are fetched one after the other, and both lists must be stored
        /// before CreateTree reads them. Each result's Data is used as returned.
        /// </summary>
        private async Task LoadData()
        {
            var customerResult = await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();
            _customers = customerResult.Data;

            var customerSiteResult = await IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter());
            _customerSites = customerSiteResult.Data;

            await CreateTree();
        }

        /// <summary>
        /// Clears the tree and adds one new node per customer. Each node's Initialize task starts
        /// while nodes are still being inserted, so nodes sit in the tree before their setup
        /// completes. The sort position uses the DisplayText each node has at insertion time. If
        /// any task fails, WhenAll rethrows only after all tasks have ended.
        /// </summary>
        private async Task CreateTree()
        {
            TreeItems.Clear();

            var tasks = new List<Task>();
            foreach (var customer in _customers)
            {
                var customerTreeItem = IoC.Get<BitlockerDashboardCustomerTreeItem>();
                tasks.Add(customerTreeItem.Initialize(customer, _customerSites));
                TreeItems.AddSorted(customerTreeItem, x => x.DisplayText);
            }

            await Task.WhenAll(tasks);
        }

        public void ClearSearchText()
        {
            // Going through the setter triggers a rebuild. With a null search FilterTree prunes
            // nothing, so the full tree returns.
            SearchText = null;
        }

        /// <summary>
        /// Example: typing "a" then "ab" gives versions 1 and 2. When the first rebuild finishes,
        /// _searchVersion is already 2, so that call returns without filtering. FilterTree reads
        /// the current SearchText, not the text that was current when the call started.
        /// </summary>
        public async Task DoSearch()
        {
            var version = ++_searchVersion;
            await CreateTree();

            if (version != _searchVersion)
            {
                return;
            }

            FilterTree();
        }

        /// <summary>
        /// Prunes only two levels, customers and their direct children, matching case-insensitively
        /// through ToLower. Empty or whitespace-only text leaves the tree untouched. Both loops run
        /// over ToList snapshots so that items can be removed during iteration.
        /// </summary>
        private void FilterTree()
        {
            if (string.IsNullOrWhiteSpace(SearchText))
            {
                return;
            }
            foreach (var item in TreeItems.ToList())
            {
                foreach (var innerItem in item.Children.ToList())
                {
                    // A child is removed only if its text misses the search, it has no children of
                    // its own, and its parent's text also misses. Example: for "ber", a childless
                    // child "Berlin" under "Acme" stays. For "xyz" it is removed, and "Acme", now
                    // childless and not matching, is removed below.
                    if (!innerItem.DisplayText.ToLower().Contains(SearchText.ToLower()) && innerItem.Children.IsEmpty() && !innerItem.Parent.DisplayText.ToLower().Contains(SearchText.ToLower()))
                    {
                        item.Children.Remove(innerItem);
                    }
                }

                if (!item.DisplayText.ToLower().Contains(SearchText.ToLower()) && item.Children.IsEmpty())
                {
                    TreeItems.Remove(item);
                }
            }
        }

        /// <summary>
        /// Refills the existing collection rather than replacing it, so the grid shows only this
        /// device's logical devices.
        /// </summary>
        private void CreateGrid(BitlockerDashboardDeviceTreeItemViewModel deviceTreeItem)
        {
            LogicalDevices.Clear();

            LogicalDevices.AddRange(deviceTreeItem.LogicalDevices);
        }

        /// <summary>
        /// Lock and Suspended both count as encrypted. Example: with 3 logical devices, 2 of them
        /// Lock, the status is partial; with 3 of 3, it is complete. A device with no logical
        /// devices has a count of 0 and shows as unencrypted.
        /// </summary>
        private void SetProtectionStatus(BitlockerDashboardDeviceTreeItemViewModel deviceTreeItem)
        {
            var count       = deviceTreeItem.LogicalDevices.Count;
            var encryptedCount = 0;

            foreach (var logicalDevice in deviceTreeItem.LogicalDevices)
            {
                if (logicalDevice.BitlockerStatus == AssetManagementBitlockerLockStatus.Lock || logicalDevice.BitlockerStatus == AssetManagementBitlockerLockStatus.Suspended)
                {
                    encryptedCount++;
                }
            }

            if (encryptedCount > 0)
            {
                if (encryptedCount == count)
                {
                    ProtectionStatus = LocalizedStrings.BitlockerViewModel_SetProtectionStatus_KomplettVerschlüsselt;
                }
                else
                {
                    ProtectionStatus = LocalizedStrings.BitlockerLockedPercentageTextConverter_Convert_TeilweiseVerschlüsselt;
                }
            }
            else
            {
                ProtectionStatus = LocalizedStrings.BitlockerLockedPercentageTextConverter_Convert_Unverschlüsselt;
            }
        }

        private void SetAuthentication(BitlockerDashboardDeviceTreeItemViewModel deviceTreeItem)
        {
            // Reset first, so an encryption method with no matching branch shows empty text
            // instead of the previous device's value.
            BitlockerAuthentication = "";

            if (deviceTreeItem.Device.BitlockerEncryption == AssetManagementBitlockerEncryptionMethod.TPM)
            {
                BitlockerAuthentication = LocalizedStrings.TPM;
            }

            if (deviceTreeItem.Device.BitlockerEncryption == AssetManagementBitlockerEncryptionMethod.TPM_and_Pin)
            {
                BitlockerAuthentication = LocalizedStrings.BitlockerViewModel_SetAuthentication_TPMUndPin;
            }

            if (deviceTreeItem.Device.BitlockerEncryption == AssetManagementBitlockerEncryptionMethod.Password)
            {
                BitlockerAuthentication = LocalizedStrings.MonHyperVCheckEditView_Passwort;
            }
        }
        #endregion
        
        private void OpenConfiguration()
        {
            var configurationViewModel = IoC.Get<BitlockerDashboardConfigurationViewModel>();
            // Hands over the cached lists, which stay unset until Initialize has loaded them.
            // ShowWindowAsync is not awaited, so this method returns as soon as the window is
            // requested.
            configurationViewModel.Initialize(_customers, _customerSites);
            var settings = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(870, 720, 870, 720);
            IoC.Get<IWindowManager>().ShowWindowAsync(configurationViewModel, null, settings);
        }
    }
}
