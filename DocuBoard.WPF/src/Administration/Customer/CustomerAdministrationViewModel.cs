/*
 * Drives the customer administration screen and builds a detail view model for whichever customer
 * is selected. Initialize loads customers, employees, salutations, countries, web accounts and the
 * sync setting in parallel. Selecting a customer starts a switch that fetches the full account and
 * hands CustomerViewModel the cached lists, a delete callback and the edit permission. Adding goes
 * through a dialog whose callback fetches the new account and selects it. Deleting removes the
 * entry and selects the first remaining one. The cached lists are filled by the loads and only
 * read when switching.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Grid;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Enums;
using DocuBoard.WPF.Views.Administration.Customer.AddCustomer;
using DocuBoard.WPF.Views.Administration.Customer.EditCustomer;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Micro;
using Castle.Core;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Data.WebServices;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.RestRequests;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Views.Administration.Customer.WebAccounts;
using DocuBoard.WPF.Extensions;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Administration.Login;

namespace DocuBoard.WPF.Views.Administration.Customer
{
    public sealed partial class CustomerAdministrationViewModel : Conductor<AccountSearchItemDTO>
    {
	   #region Fields

	   private readonly ICountryService _countryService;

	   private readonly IWebAccountService _webAccountService;

	   private readonly IEmployeeService _employeeService;

	   private readonly ICustomerService _customerService;

	   private readonly IAppSettingsService _appSettingsService;

	   private readonly IAccountService _accountService;

	   private readonly IMessageManager _messageManager;

	   private readonly IWindowManager _windowManager;

	   /// <summary>
	   /// Created in the constructor and filled in place by LoadCountries, so dialogs and detail
	   /// view models given this instance see countries that arrive later.
	   /// </summary>
	   private BindableCollection<CountryDTO> _countries;

	   private ObservableCollection<AccountSearchItemDTO> _customers;

	   /// <summary>
	   /// Holds only activated web accounts, and stays null until LoadWebAccounts succeeds; the
	   /// switch handles that through EmptyIfNull.
	   /// </summary>
	   private List<WebAccountDTO> _webAccounts;

	   private CustomerViewModel _customerViewModel;

	   private bool _isLoading;

	   private AccountSearchItemDTO _selectedCustomer;

	   private List<EmployeePreviewDTO> _employees;

	   private List<ContactSalutationDTO> _salutations;

	   /// <summary>
	   /// False while Bradefen customer sync is on; the field value is forwarded to each
	   /// CustomerViewModel.Initialize call.
	   /// </summary>
	   private bool _allowCustomerAdministration;

	   #endregion

	   #region Constructors

	   public CustomerAdministrationViewModel(
		  IAccountService accountService,
		  IMessageManager messageManager,
		  IWindowManager windowManager,
		  ICountryService countryService,
		  IWebAccountService webAccountService,
		  IEmployeeService employeeService,
		  ICustomerService customerService,
		  IAppSettingsService appSettingsService)
	   {
		  this._accountService = accountService;
		  this._messageManager = messageManager;
		  this._windowManager = windowManager;
		  this._countryService = countryService;
		  this._webAccountService = webAccountService;
		  this._employeeService = employeeService;
		  this._customerService = customerService;
		  this._appSettingsService = appSettingsService;
		  this.Countries = new BindableCollection<CountryDTO>();
		  this.DisplayName = Resources.LocalizedStrings.CustomerContactPersonView_Kundenverwaltung;
		  this.InitCommands();
	   }

	   #endregion

	   #region Properties
	   
	   public System.Windows.Input.ICommand AddCustomerCommand { get; private set; }

	   public bool AllowCustomerAdministration 
	   { 
		  get => this._allowCustomerAdministration; 
		  set => this.Set(ref this._allowCustomerAdministration, value);
	   }

	   public bool IsLoading
	   {
		  get => this._isLoading;
		  set => this.Set(ref this._isLoading, value);
	   }

	   public ObservableCollection<AccountSearchItemDTO> Customers
	   {
		  get => this._customers;
		  set => this.Set(ref this._customers, value);
	   }

	   public AccountSearchItemDTO SelectedCustomer
	   {
		  get => this._selectedCustomer;
		  set
		  {
			 // Set returns false when the value is unchanged, so reselecting the same item does
			 // not reload the detail view.
			 if (!this.Set(ref this._selectedCustomer, value))
				return;

			 // A setter cannot await, so the switch is started without waiting and the selection
			 // change completes before the account arrives.
			 this.TriggerSwitchCustomerViewModel();
		  }
	   }

	   /// <summary>
	   /// Excluded from Castle's property wiring; the instance is created on demand in
	   /// SwitchCustomerViewModel.
	   /// </summary>
	   [DoNotWire]
	   public CustomerViewModel CustomerViewModel
	   {
		  get => this._customerViewModel;
		  set
		  {
			 this.Set(ref this._customerViewModel, value);
			 // Keeps the conductor's active item equal to the selected customer whenever the
			 // detail view model is assigned.
			 this.ActiveItem = this.SelectedCustomer;
		  }
	   }

	   public BindableCollection<CountryDTO> Countries
	   {
		  get => this._countries;
		  set => this.Set(ref this._countries, value);
	   }

	   #endregion

	   #region Methods

	   private void InitCommands()
	   {
		  this.AddCustomerCommand = new DevExpress.Mvvm.AsyncCommand(this.AddCustomer);
	   }

	   private async Task AddCustomer()
	   {
		  // The callback receives the newly created customer. It starts the lookup on the thread
		  // pool and returns without waiting for it.
		  AddCustomerViewModel addCustomerViewModel = await IoC.Get<AddCustomerViewModel>().Initialize(this.Countries, customer =>
		  {
			 _ = Task.Run(async () =>
			 {
				// Fetches only the new account by its I3D, one entry on page one, to get it in the
				// search-item shape the list holds.
				var accounts = await this._customerService.SearchAccountsThroughPaging(new Bradefen.Host.RestRequests.SearchAccountsThroughPagingRequest
				{
				    Filter = new AccountSearchFilter()
				    {
					   AccountI3DList = customer.I3D.ObjectToList(),
				    },
				    EntriesPerPage = 1,
				    Page = 1
				});
				// Customers is bound to the UI, so the add and the selection run on the dispatcher
				// thread. Nothing is added if the search returns no entries.
				Application.Current.Dispatcher.Invoke(() =>
				{
				    if (!accounts.Data.Result.EmptyIfNull().Any())
					   return;
				    this.Customers.Add(accounts.Data.Result.FirstOrDefault());
				    // Selecting the new entry triggers SwitchCustomerViewModel for it.
				    this.SelectedCustomer = accounts.Data.Result.FirstOrDefault();
				});
			 });
		  });
		  var result = addCustomerViewModel;
		  var windowSizes = WindowSettings.WithSize(647, 400, 647, 400);
		  await this._windowManager.ShowDialogAsync(result, settings: windowSizes);
	   }

	   public async Task Initialize()
	   {
		  // All four loads start at once, and this completes when every one has finished; each
		  // load shows its own message on an error result.
		  await Task.WhenAll(
			 this.LoadCustomers(),
			 this.LoadCountries(),
			 this.LoadWebAccounts(),
			 this.LoadIsBradefenCustomerSyncEnabled());
	   }
		   
	   private async Task LoadIsBradefenCustomerSyncEnabled()
	   {
		  var isBradefenCustomerSyncEnabled = await this._appSettingsService.GetIsBradefenCustomerSyncEnabled();
		  // While customers are synced from Bradefen, local add, edit and delete are turned off.
		  this.AllowCustomerAdministration = !isBradefenCustomerSyncEnabled;
	   }

	private async Task LoadCustomers()
	   {
		  // IsLoading is reset on every return path below.
		  this.IsLoading = true;
		  // Employees are loaded first; if that load fails, neither customers nor salutations are
		  // loaded.
		  var employees =   await this._employeeService.GetEmployeePreviews(new EmployeeFilter()
		  {
			 OnlyActive = true
		  });

		  if (employees.IsError)
		  {
			 this._messageManager.ShowError(
				string.Format(Resources.LocalizedStrings.Fehler,
				    Environment.NewLine, employees.Message), Title, MessageBoxButton.OK,
				MessageBoxImage.Hand);
			 this.IsLoading = false;
			 return;
		  }


		  this._employees = employees.Data;

		  // int.MaxValue entries per page with page 1 returns every active customer in a single
		  // request.
		  var result = await this._customerService.SearchAccountsThroughPaging(new Bradefen.Host.RestRequests.SearchAccountsThroughPagingRequest 
		  { 
			 Filter = new AccountSearchFilter()
			 {
				IsActive = true, 
				AccountType = AccountType.Customer
			 }, 
			 EntriesPerPage = int.MaxValue, 
			 Page = 1 
		  });

		  if (result.IsError)
		  {
			 this._messageManager.ShowError(
				string.Format(Resources.LocalizedStrings.AgentDashboardViewModel_LoadAllCustomers_BeimLadenDerKundenIstFolgenderFehlerAufgetreten01,
				    Environment.NewLine,
				    result.Message), Title, MessageBoxButton.OK,
				MessageBoxImage.Hand);
			 // An empty list replaces the old one, so bindings show no customers instead of the
			 // previous entries.
			 this.Customers = new ObservableCollection<AccountSearchItemDTO>();
			 this.IsLoading = false; 
			 return;
		  }

		  this.Customers = result.Data.Result.ToObservableCollection();

		  // A failure here leaves the customers shown but _salutations unset for later detail
		  // views.
		  var salutations = await this._customerService.GetContactSalutations();
		  if (salutations.IsError)
		  {
			 this._messageManager.ShowError(
				string.Format(Resources.LocalizedStrings.CustomerContactPersonViewModel_LoadContactSalutations_BeimLadenDerAnredenIstFolgenderFehlerAufgetreten01,
				    Environment.NewLine, salutations.Message), Title, MessageBoxButton.OK,
				MessageBoxImage.Hand);
			 this.IsLoading = false;
			 return;
		  }

		  this._salutations = salutations.Data;

		  this.IsLoading = false;
	   }

	   /// <summary>
	   /// The async void wrapper lets the property setter start the switch. Exceptions go to the
	   /// synchronization context, not to the setter's caller.
	   /// </summary>
	   private async void TriggerSwitchCustomerViewModel()
	   {
		  await this.SwitchCustomerViewModel();
	   }

	   private async Task SwitchCustomerViewModel()
	   {
		  // The selection is captured before awaiting so the result can be checked against it
		  // afterwards.
		  var selectedCustomer = this.SelectedCustomer;
		  if (selectedCustomer == null)
			 return;

		  // Created on the first selection; ??= runs the setter only when the property is still
		  // null.
		  this.CustomerViewModel ??= IoC.Get<CustomerViewModel>();

		  var result = await this._accountService.GetAccount(new AccountFilter()
		  {
			 MixMode = true,
			 OldReference = new AccountFilterOldReference()
			 {
				Kind = AccountTypeKind.Customer,
				I3D = selectedCustomer.CustomerNumber.GetValueOrDefault()
			 },
			 AddressIsActive = true, 
             AddressContactIsActive = true 
		  });

		  // If another customer was picked during the request, this result is dropped, and the
		  // newer selection's own switch fills the view. Example: select A, then B before A's
		  // account returns; A's call stops here.
		  if (!ReferenceEquals(selectedCustomer, this.SelectedCustomer))
			 return;

		  // Web accounts are narrowed to those whose CustomerI3D equals the selected item's I3D.
		  await this.CustomerViewModel.Initialize(result.Data, this.DeleteCustomer, this.Countries, this._webAccounts.EmptyIfNull().Where(x => x.CustomerI3D == selectedCustomer.I3D).ToList(),
			 this._employees, this._salutations, this._allowCustomerAdministration);
	   }

	   /// <summary>
	   /// Passed to CustomerViewModel as the delete callback. On an error result, the list and the
	   /// selection stay unchanged.
	   /// </summary>
	   private async Task DeleteCustomer(AccountDTO customer)
	   {
		  var result = await this._accountService.DeleteAccount(new DeleteAccountRequest()
		  {
			 AccountI3D = customer.I3D,
			 MixMode = true
		  });

		  if (result.IsError)
		  {
			 this._messageManager.ShowError(
				string.Format(Resources.LocalizedStrings.CustomerAdministrationViewModel_DeleteCustomer_BeimLöschenDesKundenIstFolgenderFehlerAufgetreten01, Environment.NewLine,
				    result.Message), Title, MessageBoxButton.OK,
				MessageBoxImage.Hand);
			 return;
		  }
		  
		  // The list entry is matched by comparing its I3D with the I3D of the deleted account.
		  this.Customers.RemoveWhere(x => x.I3D == customer.I3D);
		  // Selects the first remaining customer, or null when the list is empty, in which case
		  // the switch returns early.
		  this.SelectedCustomer = this.Customers.FirstOrDefault();
	   }

	   /// <summary>
	   /// Requests only the default addresses of the given account and replaces the detail view
	   /// model's address list with them, so CustomerViewModel must already exist.
	   /// </summary>
	   private async Task LoadDefaultAddress(AccountSearchItemDTO customer)
	   {
		  var result = await this._accountService.GetAccountAddresses(new GetAccountAddressesFilter()
		  {
			 AccountI3Ds = customer.I3D.ObjectToList(),
			 IsDefault = true 
		  });
		  this.CustomerViewModel.Customer.Addresses = result.Data;
	   }

	   private async Task LoadCountries()
	   {
		  var result = await this._countryService.GetActiveCountries();
		  if (result.IsError)
		  {
			 this._messageManager.ShowError(
				string.Format(Resources.LocalizedStrings.BeimLadenDerAbteilungenIstFolgenderFehlerAufgetreten01,
				    Environment.NewLine,
				    result.Message), Title, MessageBoxButton.OK,
				MessageBoxImage.Hand);
			 return;
		  }

		  // Adds to the existing collection instead of replacing it, so references held by dialogs
		  // and detail view models keep seeing the data.
		  this.Countries.AddRange(result.Data);
	   }

	   private async Task LoadWebAccounts()
	   {
		  var result = await this._webAccountService.GetAllWebAccounts();
		  if (result.IsError)
		  {
			 this._messageManager.ShowError(
				string.Format(Resources.LocalizedStrings.BeimLadenDerAbteilungenIstFolgenderFehlerAufgetreten01,
				    Environment.NewLine,
				    result.Message), Title, MessageBoxButton.OK,
				MessageBoxImage.Hand);
			 return;
		  }

		  // Keeps only accounts with Activated status; the others never reach the detail views.
		  this._webAccounts = result.Data.Where(x => x.Status == WebAccountStatus.Activated).ToList();
	   }

	   #endregion
    }
}
