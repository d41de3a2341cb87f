/*
 * Edits one VLAN and the customer it is assigned to. DoInitialize copies the init params and then
 * runs three loads side by side: the VLAN itself, all active customer accounts, and the ids of
 * customers with asset management entries. Only after all three finish does CreateCustomerData
 * build the sorted Customers list and line the VLAN's assignment up with it. Save sends VLanModel
 * to the network service, swaps the saved DTO into the caller's VLAN list, rebuilds the model from
 * the reply and can reload the tree item. Two commands open the IP management and IP overview
 * windows once the VLAN has a positive I3D.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DevExpress.Mvvm;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Bradefen.Core.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Implementations;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    public class VLanSettingsViewModel : RiverViewModel<VlanSettingsInitParams>
    {
        private readonly IMessageManager _messageManager;
        private readonly ICustomerService _customerService;
        private readonly IAssetManagementNetworkService _networkService;
        private readonly IWindowManager _windowManager;

        private VLanTreeItemViewModel _treeItem;
        /// <summary>
        /// Null means a new VLAN is being created for _customerI3D and _customerSiteI3D.
        /// </summary>
        private int? _vLanI3D;
        private int _customerI3D;
        private int? _customerSiteI3D;
        /// <summary>
        /// Same list object as VlanSettingsInitParams.Vlans; Save removes and adds entries in it,
        /// so the caller sees the changes.
        /// </summary>
        private List<AssetManagementVLanDTO> _vLans;
        /// <summary>
        /// Ids matched against CustomerModel.CustomerI3D when ShowAllCustomer is false.
        /// </summary>
        private List<int> _inventoriedCustomerI3Ds;
        private List<AccountSearchItemDTO> _allActiveCustomers;
        private VLanModel _vLanModel;
        private bool _showAllCustomer;
        private bool _reloadTreeAfterSave;
        private ObservableCollection<CustomerModel> _customers;
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;

        public VLanSettingsViewModel(IMessageManager messageManager, ICustomerService customerService, IAssetManagementNetworkService networkService, IWindowManager windowManager) :
          base(messageManager, Resources.LocalizedStrings.VLanSettingsViewModel_Tab_VLan_Einstellungen, WindowSettings
            .WithSize(1000, 1000, 1000, 1000)
            .NoResize())
        {
          _messageManager = messageManager;
          _customerService = customerService;
          _networkService = networkService;
          _windowManager = windowManager;
          _vLans = new List<AssetManagementVLanDTO>();
          _publicNetworks = new List<AssetManagementPublicNetworkDTO>();
          _inventoriedCustomerI3Ds = new List<int>();
          _allActiveCustomers = new List<AccountSearchItemDTO>();
          Customers = new ObservableCollection<CustomerModel>();
        }

        public override void InitCommands()
        {
          base.InitCommands();
          // Both commands share CanOpenIpViews, so neither runs for a VLAN without a positive I3D.
          OpenIpManagementCommand = new AsyncCommand(OpenIpManagement, CanOpenIpViews);
          OpenIpOverviewCommand = new AsyncCommand(OpenIpOverview, CanOpenIpViews);
        }

        public VLanModel VLanModel
        {
          get => _vLanModel;
          set => Set(ref _vLanModel, value);
        }

        public ObservableCollection<CustomerModel> Customers
        {
          get => _customers;
          set => Set(ref _customers, value);
        }

        public bool ShowAllCustomer
        {
          get => _showAllCustomer;
          set
          {
            Set(ref _showAllCustomer, value);
            // Rebuilds Customers on every assignment, switching between all active customers and
            // only those with asset management entries.
            CreateCustomerData();
          }
        }

        public bool ReloadTreeAfterSave
        {
          get => _reloadTreeAfterSave;
          set => Set(ref _reloadTreeAfterSave, value);
        }

        /// <summary>
        /// Null-conditional access keeps the header formattable before VLanModel is set.
        /// </summary>
        public string Header => string.Format(Resources.LocalizedStrings.VLanSettingsViewModel_Header_VLAN___0____1__, VLanModel?.Name, VLanModel?.VlanID);

        public ICommand OpenIpManagementCommand { get; set; }
        public ICommand OpenIpOverviewCommand { get; set; }

        protected override Task DoInitialize()
        {
            throw new System.NotSupportedException();
        }

        protected override async Task DoInitialize(VlanSettingsInitParams param)
        {
          _vLanI3D = param.VlanI3D;
          _customerI3D = param.CustomerI3D;
          _customerSiteI3D = param.CustomerSiteI3D;
          _treeItem = param.VLanTreeItemViewModel;
          _publicNetworks = param.PublicNetworks;
          _vLans = param.Vlans;

          // The three loads write separate fields, so they can run together; CreateCustomerData
          // needs VLanModel and both customer lists and therefore waits for all of them.
          await Task.WhenAll(LoadVLan(), LoadFromInitializedCustomers(), LoadAllActiveCustomers());
          CreateCustomerData();
        }

        private async Task LoadVLan()
        {
          if (!_vLanI3D.HasValue)
          {
            VLanModel = new VLanModel(_customerI3D, _customerSiteI3D);
          }

          // With no id, GetValueOrDefault puts 0 into the filter.
          var vLanResult = await _networkService.GetVLansByFilter(new AssetManagementVLanFilter {I3Ds = _vLanI3D.GetValueOrDefault().ObjectToList()});
          var vLan = vLanResult.Data.FirstOrDefault();
          // An id with no match on the service side also yields a new, unsaved VLAN for the
          // customer and site.
          if (vLan == null)
          {
            VLanModel = new VLanModel(_customerI3D, _customerSiteI3D);
          }
          else
          {
            VLanModel = new VLanModel(vLan);
          }
        }
        
        private async Task LoadAllActiveCustomers()
        {
          // Fills _inventoriedCustomerI3Ds from SearchCustomersWithAssetManagementEntrys, and only
          // while the list is still empty.
          if (!_inventoriedCustomerI3Ds.Any())
          {
            var customersResult = await _customerService.SearchCustomersWithAssetManagementEntrys();
            _inventoriedCustomerI3Ds = customersResult.Data.Select(x => x.I3D).ToList();
          }
        }
        
        private async Task LoadFromInitializedCustomers()
        {
          if (!_allActiveCustomers.Any())
          {
            // Page 1 with int.MaxValue entries per page asks for every active customer account in
            // a single request.
            var customersResult = await _customerService.SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest
            {
              Filter = new AccountSearchFilter
              {
                IsActive = true,
                AccountType = AccountType.Customer
              },
              Page = 1,
              EntriesPerPage = int.MaxValue
            });

            _allActiveCustomers = customersResult.Data.Result.ToList();
          }
        }
        
        private void CreateCustomerData()
        {
          // Clearing first makes each call a full rebuild rather than an append.
          Customers.Clear();

          // Before DoInitialize the account list is empty, so a ShowAllCustomer change returns
          // here without touching VLanModel.
          if (!_allActiveCustomers.Any())
          {
            return;
          }

          var customerModels = new List<CustomerModel>();
          foreach (var accountSearchItemDTO in _allActiveCustomers)
          {
            // Accounts without a customer number are left out; the number becomes the CustomerI3D
            // that assignments and inventoried ids are matched on.
            if (!accountSearchItemDTO.CustomerNumber.HasValue)
            {
              continue;
            }
            
            customerModels.Add(new CustomerModel(accountSearchItemDTO.CustomerNumber.Value, accountSearchItemDTO.AccountName));
          }
          
          CreateCustomerList(customerModels);

          // GetValueOrDefault turns a missing assignment into 0, which matches only a customer
          // with number 0.
          var customerModel = Customers.FirstOrDefault(x => x.CustomerI3D == VLanModel.CustomerAssignmentI3D.GetValueOrDefault());
          // The id is written back only when the assigned customer is in the rebuilt list; a
          // customer filtered out because ShowAllCustomer is false keeps its assignment unchanged.
          if(customerModel != null)
          {
            VLanModel.CustomerAssignmentI3D = customerModel.CustomerI3D;
          }
        }
        
        private void CreateCustomerList(List<CustomerModel> customers)
        {
          if (ShowAllCustomer)
          {
            Customers.AddRange(customers.OrderBy(x => x.CustomerName));
            return;
          }
          
          // Example: with ShowAllCustomer false and inventoried ids 3 and 7, accounts 3, 5 and 7
          // yield the entries for 3 and 7, ordered by name.
          Customers.AddRange(customers.Where(x => _inventoriedCustomerI3Ds.Contains(x.CustomerI3D)).OrderBy(x => x.CustomerName));
        }
        
        protected override async Task Save()
        {
          // For an existing VLAN, the cached DTO with the same I3D is taken out so that the
          // AddRange below puts the saved version in its place; with no match, FirstOrDefault
          // gives null and Remove finds nothing.
          if (VLanModel.I3D > 0)
          {
            _vLans.Remove(_vLans.FirstOrDefault(x => x.I3D == VLanModel.I3D));
          }

          var saveVLanResult = await _networkService.SaveOrUpdateVLans(VLanModel.ToDto().ObjectToList());
          // On error, a message names the VLAN and the service message, and the method stops
          // before the model, the customer list or the tree change.
          if (saveVLanResult.IsError)
          {
            _messageManager.ShowError(string.Format(Resources.LocalizedStrings.VLanSettingsViewModel_SaveVLan_Beim_Speichern_des_VLans__2__ist_folgender_Fehler_aufgetreten__0__1_, System.Environment.NewLine, saveVLanResult.Message, VLanModel.Name));
            return;
          }

          _vLans.AddRange(saveVLanResult.Data);
          // Rebuilding from the reply gives a new VLAN its I3D, which is what CanOpenIpViews
          // tests.
          VLanModel = new VLanModel(saveVLanResult.Data.FirstOrDefault());
          // Runs again because VLanModel was replaced and its assignment must be matched against
          // Customers.
          CreateCustomerData();
          _messageManager.Show(string.Format(Resources.LocalizedStrings.VLanSettingsViewModel_SaveVLan_Das_VLan__0__wurde_erfolgreich_gespeichert, VLanModel.Name), Resources.LocalizedStrings.VLanSettingsViewModel_SaveVLan_Speichern_erfolgreich_, MessageBoxButton.OK, MessageBoxImage.Information);

          if (ReloadTreeAfterSave)
          {
            await _treeItem.ReloadTree();
          }
        }

        private bool CanOpenIpViews()
        {
          // Uses the same I3D > 0 test that Save uses to tell an existing VLAN from a new one.
          return VLanModel != null && VLanModel.I3D > 0;
        }

        private Task OpenIpManagement()
        {
          var viewModel = IoC.Get<VLanIpManagementViewModel>();
          // Initialize is started without being awaited, so the window is shown while the view
          // model may still be loading.
          viewModel.Initialize(new VlanIpManagementInitParams(VLanModel, _publicNetworks)).Forget();

          return _windowManager.ShowRiverWindowAsync(viewModel);
        }

        private Task OpenIpOverview()
        {
          var viewModel = IoC.Get<VLanIpOverviewViewModel>();
          // Passing null for the IP list makes VLanIpOverviewViewModel fetch the entries by I3D;
          // LowerIP and UpperIP become the inclusive bounds of the shown range.
          viewModel.Initialize(new VlanIpOverviewInitParams(VLanModel.I3D, null, _publicNetworks, new Zenvirix.Controls.Helper.IPv4Address(VLanModel.LowerIP), new Zenvirix.Controls.Helper.IPv4Address(VLanModel.UpperIP))).Forget();
            
          return _windowManager.ShowRiverWindowAsync(viewModel);
        }
    }
}
