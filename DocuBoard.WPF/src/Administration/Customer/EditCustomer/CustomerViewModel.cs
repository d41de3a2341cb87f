/*
 * Edit screen for one customer account. It combines three child view models for details, sites and
 * contact persons, which the constructor takes from the IoC container. Initialize must run first:
 * it stores the account and the lookup lists, feeds the children, loads departments into the
 * shared Departments collection, and only then sets the flag that lets Save do anything. Save
 * stores details and sites in parallel, then the account itself. A successful account save reruns
 * Initialize with the returned account and the stored lookups, which reloads the whole screen.
 * Delete asks for confirmation and hands the account to a callback the caller supplies. The delete
 * right is checked once, and blocks, while the view model is constructed.
 */
using Caliburn.Micro;
using Castle.Core;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.CustomerArea;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.ContactPersons;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Administration.Customer.EditCustomer
{
    public class CustomerViewModel : Screen
    {
        private readonly IAccountService _accountService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private readonly IAuthenticationHandler _authenticationHandler;
        private AccountDTO _customer;
        private CustomerContactPersonViewModel _customerContactPersonViewModel;
        private CustomerDetailViewModel _customerDetailsViewModel;
        private CustomerSiteAdministrationViewModel _customerSitesViewModel;
        /// <summary>
        /// Supplied through Initialize. This screen only confirms the deletion; the callback does
        /// the actual removal.
        /// </summary>
        private Func<AccountDTO, Task> _deleteTask;
        private BindableCollection<ContactDepartmentDTO> _departments;
        /// <summary>
        /// Stays false until the first Initialize finishes, and is never reset, so a reload after a
        /// save leaves Save enabled.
        /// </summary>
        private bool _isInitialized;
        private bool _isLoading;
        private bool _hasCustomerDeleteRight;
        private string _deleteTooltip;
        private BindableCollection<CountryDTO> _countries;
        /// <summary>
        /// These lookups, together with the two fields around it, are kept only so SaveCustomer can
        /// pass them back into Initialize when it reloads.
        /// </summary>
        private List<WebAccountDTO> _webAccounts;
        private List<EmployeePreviewDTO> _employees;
        private List<ContactSalutationDTO> _salutations;
        private bool _enableCustomerAdministration;

        public CustomerViewModel(IMessageManager messageManager, IAssetManagementServerService serverService, IAccountService accountService, IAuthenticationHandler authenticationHandler)
        {
            _messageManager = messageManager;
            _serverService = serverService;
            _accountService = accountService;
            _authenticationHandler = authenticationHandler;
            Departments = new BindableCollection<ContactDepartmentDTO>();
            // DoNotWire keeps the container from filling these properties by property injection;
            // the constructor sets them itself.
            CustomerDetailsViewModel = IoC.Get<CustomerDetailViewModel>();
            CustomerSitesViewModel = IoC.Get<CustomerSiteAdministrationViewModel>();
            CustomerContactPersonViewModel = IoC.Get<CustomerContactPersonViewModel>();

            // The right is checked only here, so a right granted or revoked later takes effect
            // only on a new instance. When the right is present the tooltip is null, otherwise it
            // shows the missing-right text.
            HasCustomerDeleteRight = CheckCustomerDeleteRight();
            DeleteTooltip = HasCustomerDeleteRight ? null : string.Format(LocalizedStrings.AuthenticationHandlerExceptionHandler_Handle_Fehlendes_Recht___0_, LocalizedStrings.CustomerViewModel_CustomerViewModel_Kunde_löschen);

            InitCommands();
        }

        [DoNotWire]
        public CustomerDetailViewModel CustomerDetailsViewModel
        {
            get => _customerDetailsViewModel;

            set => Set(ref _customerDetailsViewModel, value);
        }

        [DoNotWire]
        public CustomerSiteAdministrationViewModel CustomerSitesViewModel
        {
            get => _customerSitesViewModel;

            set => Set(ref _customerSitesViewModel, value);
        }

        [DoNotWire]
        public CustomerContactPersonViewModel CustomerContactPersonViewModel
        {
            get => _customerContactPersonViewModel;

            set => Set(ref _customerContactPersonViewModel, value);
        }

        public ICommand DeleteCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public AccountDTO Customer
        {
            get => _customer;

            set => Set(ref _customer, value);
        }

        public BindableCollection<ContactDepartmentDTO> Departments
        {
            get => _departments;

            set => Set(ref _departments, value);
        }

        public bool IsLoading
        {
            get => _isLoading;

            set => Set(ref _isLoading, value);
        }

        public bool HasCustomerDeleteRight
        {
            get => _hasCustomerDeleteRight;

            set => Set(ref _hasCustomerDeleteRight, value);
        }

        public string DeleteTooltip
        {
            get => _deleteTooltip;

            set => Set(ref _deleteTooltip, value);
        }

        public bool EnableCustomerAdministration
        {
            get => _enableCustomerAdministration;

            set => Set(ref _enableCustomerAdministration, value);
        }

        private void InitCommands()
        {
            // CanDelete only reads the flag stored at construction. Save has no can-execute check
            // and relies on its own guard against running before Initialize.
            DeleteCommand = new AsyncCommand(Delete, CanDelete);
            SaveCommand = new AsyncCommand(Save);
        }

        private bool CanDelete()
        {
            return HasCustomerDeleteRight;
        }

        /// <summary>
        /// Only an explicit Yes continues. The callback receives the Customer currently shown.
        /// </summary>
        private async Task Delete()
        {
            var message = string.Format(LocalizedStrings.CustomerViewModel_Delete_SollDerKunde0WirklichEntferntWerden, Customer.Name);
            var result = _messageManager.Show(message, LocalizedStrings.Löschen, MessageBoxButton.YesNo);

            if(result != MessageBoxResult.Yes)
            {
                return;
            }

            await _deleteTask.Invoke(Customer);
        }

        private bool CheckCustomerDeleteRight()
        {
            // HasRight runs on a thread-pool thread while the constructor blocks on Result. That
            // way the await inside does not need to resume on the thread that is waiting. The
            // right counts as granted only when the result reports success.
            var task = Task.Run(async () =>
            {
                return await _authenticationHandler.HasRight(20400016);
            });

            return task.Result.IsSuccess;
        }

        /// <summary>
        /// Public so a host can trigger it; before Initialize it returns at once without saving.
        /// </summary>
        public async Task Save()
        {
            if(!_isInitialized)
            {
                return;
            }

            try
            {
                // Details and sites save concurrently, and the account is saved only after both
                // have finished. If either throws, the exception lands in the catch below and the
                // account itself is not saved.
                await Task.WhenAll(CustomerDetailsViewModel.Save(), CustomerSitesViewModel.SaveSites());
                await SaveCustomer();
            }
            catch(Exception ex)
            {
                // An exception can come from the reload inside SaveCustomer after Initialize has
                // set IsLoading to true, so it is cleared here.
                IsLoading = false;
                _messageManager.ShowError(string.Format(LocalizedStrings.AddCustomerViewModel_Add_BeimSpeichernDesKundenIstFolgenderFehlerAufgetreten01, Environment.NewLine, ex.Message), title: LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private async Task SaveCustomer()
        {
            var saveResult = await Task.Run(() =>
            {
                // The account save runs off the calling thread, and the UI stays usable while it
                // runs.
                return _accountService.SaveAccount(new() { Account = Customer, MixMode = true });
            });

            if(saveResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AddCustomerViewModel_Add_BeimSpeichernDesKundenIstFolgenderFehlerAufgetreten01, Environment.NewLine, saveResult.Message), title: LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                // The reload uses the account the service returned, with the same callback and
                // lookups, so the children show the saved state. After an error the screen keeps
                // the unsaved edits.
                await Initialize(saveResult.Data, _deleteTask, _countries, _webAccounts, _employees, _salutations, _enableCustomerAdministration);
            }
        }

        /// <summary>
        /// customer.Addresses and customer.AccountTypes must be non-null. Contacts are flattened
        /// across all addresses. The sites child gets the number from the first account type that
        /// has CustomerData, or 0 if none has: types [no data, data with Number 1234] give 1234.
        /// </summary>
        public async Task Initialize(AccountDTO customer, Func<AccountDTO, Task> deleteTask, BindableCollection<CountryDTO> countries, List<WebAccountDTO> webAccounts, List<EmployeePreviewDTO> employees, List<ContactSalutationDTO> salutations, bool enableCustomerAdministration)
        {
            Customer = customer;
            _countries = countries;
            _webAccounts = webAccounts;
            _salutations = salutations;
            _employees = employees;
            _deleteTask = deleteTask;
            EnableCustomerAdministration = enableCustomerAdministration;
            // IsLoading stays true across the awaits below. It is cleared at the end or by Save's
            // catch, but not when Initialize itself fails outside Save.
            IsLoading = true;
            var contacts = customer.Addresses.SelectMany(x => x.Contacts).ToList();
            // The contact child starts synchronously and receives the same Departments instance
            // that LoadDepartments fills later in this method, so departments appear in it once
            // they arrive.
            CustomerContactPersonViewModel.Initialize(customer, Departments, contacts, salutations, enableCustomerAdministration);
            await Task.WhenAll(
                CustomerDetailsViewModel.Initialize(customer, Departments, countries, employees, enableCustomerAdministration),
                CustomerSitesViewModel.Initialize(customer.AccountTypes.FirstOrDefault(x => x.CustomerData != null)?.CustomerData.Number ?? 0),
                LoadDepartments());
            IsLoading = false;
            _isInitialized = true;
        }

        private async Task<List<AddressContactDTO>> LoadContactPersons()
        {
            var result = await _serverService.GetAddressContactsFromCustomer(Customer.Number);
            return result.Data.Where(w => w.Status == 1).ToList();
        }

        private async Task LoadDepartments()
        {
            // Only active departments are requested. On error the message is shown, Departments
            // keeps any earlier entries, and Initialize still finishes and marks the screen
            // initialized.
            var departmentesResult = await _serverService.GetContactDepartments(new() { OnlyActive = true });

            if(departmentesResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerAbteilungenIstFolgenderFehlerAufgetreten01, Environment.NewLine, departmentesResult.Message), title: LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Adds only departments not yet listed. The child view models share this collection
            // and select from it, so each new Initialize call, including the reload after every
            // save, keeps their selections and shows each department once.
            Departments.AddRange(departmentesResult.Data.Where(x => Departments.All(y => y.I3D != x.I3D)).ToList());
        }
    }
}
