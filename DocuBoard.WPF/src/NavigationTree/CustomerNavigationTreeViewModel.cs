/*
 * Fills a shared navigation tree with customer items, as inventory items or as monitoring items. A
 * change of the search text, the refresh command and an InventoryDataChanged event all end in
 * LoadCustomers. LoadCustomers clears the tree items held by BasicNavigationTreeViewModel, may add
 * an all-customers entry, and then adds one item per active customer found by the customer
 * service. A version counter drops the results of any load that a newer load has overtaken.
 * Initialize sets the tree kind and starts the first load.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.Administration;
using Bradefen.Interfaces.Administration.Connections;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Implementations.Branding.Dalrotia;
using DocuBoard.WPF.Implementations.Branding.Zenvirix;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Inventory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Dashboards;
using Microsoft.VisualStudio.Threading;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree
{
    public sealed class CustomerNavigationTreeViewModel : PropertyChangedBase, IHandle<InventoryDataChanged>
    {
        //--- Fields
        private readonly ICustomerService _customerService;
        private readonly ILocalInformationStorageService _generalDatabaseService;

        private bool _isWorking;
        private string _isWorkingText;
        private string _searchText;
        private bool _isInventoryTree;
        /// <summary>
        /// Counts loads. Each load raises it and keeps its own copy. Example: load 1 keeps 1, the
        /// user types again and load 2 keeps 2, so when load 1's search returns, 1 differs from 2
        /// and load 1 adds nothing.
        /// </summary>
        private int _loadVersion;

        //--- Constructors
        public CustomerNavigationTreeViewModel(ICustomerService customerService, IEventAggregator eventAggregator, ILocalInformationStorageService generalDatabaseService)
        {
            // Resolved from the container. TreeItems and every load read and change this
            // instance's items.
            BasicNavigationTreeViewModel = IoC.Get<BasicNavigationTreeViewModel>();
            ProductBranding = ProductBrandingConfig.ProductBranding;

            // The exact type is compared, so a subclass of DalrotiaBranding keeps its own branding.
            if (ProductBranding.GetType() == typeof(DalrotiaBranding))
            {
                ProductBranding = new ZenvirixBranding();
            }

            _customerService = customerService;
            _generalDatabaseService = generalDatabaseService;

            RefreshCommand = new AsyncCommand(DoRefresh);

            // Handlers run on the thread that publishes the event, so HandleAsync starts a reload
            // there.
            eventAggregator.SubscribeOnPublishedThread(this);
        }

        //--- Properties
        public BindableCollection<TreeItemViewModel> TreeItems => BasicNavigationTreeViewModel?.TreeItems;
        public BasicNavigationTreeViewModel BasicNavigationTreeViewModel { get; }
        public ICommand RefreshCommand { get; }
        public IProductBranding ProductBranding { get; }

        public string SearchText
        {
            get => _searchText;
            set
            {
                if (Set(ref _searchText, value))
                {
                    // Each change of the search term starts a reload that is not awaited.
                    // Only the most recent reload adds its results; older ones still running are
                    // discarded.
                    LoadCustomers().Forget();
                }
            }
        }

        public bool IsWorking
        {
            get => _isWorking;
            set
            {
                // No change notice is raised for IsWorking itself, so bindings see the change only
                // through AnyTreeItemIsWorking.
                _isWorking = value;
                NotifyOfPropertyChange(() => AnyTreeItemIsWorking);
            }
        }

        public string IsWorkingText
        {
            get => _isWorkingText;
            set => Set(ref _isWorkingText, value);
        }

        public bool AnyTreeItemIsWorking
        {
            get
            {
                // Reading this property has a side effect: it copies the busy text of the first
                // busy tree item into IsWorkingText.
                var workingTreeItem = TreeItems.FirstOrDefault(x => x.IsWorking);

                if (workingTreeItem != null)
                {
                    IsWorkingText = workingTreeItem.IsWorkingText;
                }

                return IsWorking || workingTreeItem != null;
            }
        }

        //--- Methods

        //--- Public ones
        public void Initialize(bool isInventoryTree)
        {
            _isInventoryTree = isInventoryTree;

            // The search text starts as null, so the first call changes it to empty and the setter
            // starts a load. A later call while the text is still empty changes nothing and starts
            // no load.
            SearchText = string.Empty;
        }

        //--- Private ones
        private async Task DoRefresh()
        {
            // Clears the service's cached search result so that the reload asks for fresh data.
            _customerService.ResetCacheForSearchCustomersWithAssetManagementEntrys();

            await LoadCustomers();
        }

        private async Task LoadCustomers()
        {
            if (BasicNavigationTreeViewModel == null)
            {
                return;
            }

            // The counter is raised before the first await, so a load that starts later always
            // holds a higher number.
            var loadVersion = ++_loadVersion;

            BasicNavigationTreeViewModel.SelectedTreeItemViewModel = null; //festlegen, ansonsten taucht im Command und im onPropertyChanged nicht alle Items auf
            BasicNavigationTreeViewModel.TreeItems.Clear();

            // The monitoring tree always gets the all-customers entry. The inventory tree gets it
            // only when the login kind is not Employee.
            if (!_isInventoryTree)
            {
                BasicNavigationTreeViewModel.TreeItems.Add(IoC.Get<MonAllCustomersTreeItemViewModel>());
            }
            else if (TicketManager.LoginKind != WebLoginType.Employee)
            {
                BasicNavigationTreeViewModel.TreeItems.Add(IoC.Get<InventoryAllCustomersTreeItemViewModel>());
            }

            IsWorkingText = LocalizedStrings.LadeKunden;
            IsWorking = true;

            var generalSettings = _generalDatabaseService.LoadLocalInformation<DocuBoardGeneralSettings>();
            var loginData = _generalDatabaseService.LoadLocalInformation<BradefenAuthenticationDTO>();

            // A missing login record or a missing settings record counts as false.
            var isCustomerLogin = loginData != null && loginData.IsCustomerLogin;
            var autoLoadCustomers = generalSettings != null && generalSettings.LoadCustomersAtApplicationStart;

            // No search runs unless customers load at start, the login is a customer login, or a
            // search term is typed. Otherwise the tree keeps only the all-customers entry, if one
            // was added.
            if (!autoLoadCustomers && !isCustomerLogin && string.IsNullOrWhiteSpace(SearchText))
            {
                IsWorking = false;
                return;
            }

            var customerListResult = await _customerService.SearchCustomersWithAssetManagementEntrys(SearchText);

            // A newer load has started during the await, so this load returns and leaves the tree
            // and the busy flag to the newer one.
            if (loadVersion != _loadVersion)
            {
                return;
            }

            // An error, null data or an empty list all stop the load here, leaving only the entry
            // added above.
            if (customerListResult.IsError || !customerListResult.Data.EmptyIfNull().Any())
            {
                IsWorking = false;
                return;
            }

            // Inactive customers are skipped and the rest are sorted by name. Each one is wrapped
            // in the item type that matches the tree kind.
            foreach (var customer in customerListResult.Data.Where(x => x.Status == UserStatus.Active).OrderBy(x => x.Name))
            {
                TreeItemViewModel customerTreeItem;

                if (_isInventoryTree)
                {
                    customerTreeItem = IoC.Get<CustomerTreeItemViewModel>().Initialize(customer);
                }
                else
                {
                    customerTreeItem = IoC.Get<MonCustomerTreeItemViewModel>().Initialize(customer);
                }

                BasicNavigationTreeViewModel.TreeItems.Add(customerTreeItem);
            }

            IsWorking = false;
        }

        public async Task HandleAsync(InventoryDataChanged message, CancellationToken token)
        {
            // Reacts to inventory changes just like the refresh command: it clears the cache and
            // reloads.
            await DoRefresh();
        }
    }
}
