/*
 * Edits the contact persons of one customer account. Initialize receives the customer,
 * departments, contacts and salutations and preselects a default contact. Selecting a contact
 * fills the salutation and department pickers from that contact's I3D values, and choosing in
 * those pickers writes the I3D back onto the selected contact. Add opens a contact-creation dialog
 * whose callback appends, selects and attaches the new contact. DeleteContactPerson deactivates
 * the contact rather than removing it, and AddWebAccount opens web-account management for a
 * contact that already has an I3D.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using Bradefen.Data.WebServices.CustomerArea;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.WebAccounts.BradefenWebAccountView;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Administration.Customer.ContactPersons
{
    public class CustomerContactPersonViewModel 
        : Screen
    {
        private readonly ICustomerService _customerService;
        private ObservableCollection<AccountAddressContactDTO> _addressContacts;
        private ObservableCollection<ContactSalutationDTO> _contactSalutations;
        private ContactSalutationDTO? _selectedContactSalutation;
        private AccountDTO _customer;

        private BindableCollection<ContactDepartmentDTO> _departments;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private readonly IWebAccountService _webAccountService;
        private AccountAddressContactDTO? _selectedAddressContact;
        private ContactDepartmentDTO? _selectedDefaultContactDepartment;
        private readonly IWindowManager _windowManager;
        private bool _enableCustomerAdministration;

        public CustomerContactPersonViewModel(IMessageManager messageManager, IAssetManagementServerService serverService, ICustomerService customerService,
            IWindowManager windowManager, IWebAccountService webAccountService)
        {
            _messageManager = messageManager;
            _serverService = serverService;
            _customerService = customerService;
            _windowManager = windowManager;
            _webAccountService = webAccountService; 
            InitCommands();

        }

        public ICommand AddCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand AddWebAccountCommand { get; private set; }
        public ICommand DeleteContactPersonCommand { get; private set; }
       
        public AccountDTO Customer
        {
            get => _customer;
            set => Set(ref _customer, value);
        }

        public ObservableCollection<AccountAddressContactDTO> AddressContacts
        {
            get => _addressContacts;
            set => Set(ref _addressContacts, value);
        }

        public AccountAddressContactDTO? SelectedAddressContact
        {
            get => _selectedAddressContact;
            set
            {
                Set(ref _selectedAddressContact, value);
                // The salutation picker is synced through its backing field, so the selected
                // contact's SalutationI3D is not rewritten. When no salutation matches, the picker
                // becomes null. ContactSalutations must already be set, or this lookup throws.
                _selectedContactSalutation = ContactSalutations.FirstOrDefault(x =>
                    x.I3D == _selectedAddressContact?.SalutationI3D);
                NotifyOfPropertyChange(() => SelectedContactSalutation);
                // The backing field is set directly so the SelectedDefaultContactDepartment setter
                // does not write DepartmentI3D back onto the contact that was just selected.
                _selectedDefaultContactDepartment =
                    Departments.FirstOrDefault(x => x.I3D == _selectedAddressContact?.DepartmentI3D);
                NotifyOfPropertyChange(() => SelectedDefaultContactDepartment);
                NotifyOfPropertyChange(() => Customer);
            }
        }

        public ObservableCollection<ContactSalutationDTO> ContactSalutations
        {
            get => _contactSalutations;
            set => Set(ref _contactSalutations, value);
        }

        public ContactSalutationDTO? SelectedContactSalutation
        {
            get => _selectedContactSalutation;
            set
            {
                Set(ref _selectedContactSalutation, value);
                if (SelectedAddressContact != null)
                {
                    // Choosing no salutation clears SalutationI3D on the contact.
                    SelectedAddressContact.SalutationI3D = _selectedContactSalutation?.I3D;
                }
            }
        }
        
        public BindableCollection<ContactDepartmentDTO> Departments
        {
            get => _departments;
            set => Set(ref _departments, value);
        }

        public ContactDepartmentDTO? SelectedDefaultContactDepartment
        {
            get => _selectedDefaultContactDepartment;
            set
            {
                Set(ref _selectedDefaultContactDepartment, value);
                NotifyOfPropertyChange(() => Customer);
                if (SelectedAddressContact != null)
                {
                    // A null department likewise clears DepartmentI3D on the selected contact.
                    SelectedAddressContact.DepartmentI3D = _selectedDefaultContactDepartment?.I3D;
                }
            }
        }

        private void InitCommands()
        {
            // DeleteCommand is never assigned here, so only DeleteContactPersonCommand is wired to
            // deletion.
            AddCommand = new DelegateCommand(Add);
            AddWebAccountCommand = new AsyncCommand(AddWebAccount, AddressContactSelected);
            DeleteContactPersonCommand = new AsyncCommand(DeleteContactPerson,
                CanDelete);
        }

        private void Add()
        {
            // The lambda runs when the creation dialog hands back a new contact. The current
            // salutations are passed as a copied list.
            var customerAdministration = IoC
                .Get<CreateContactPersonViewModel>()
                .Initialize(contactPerson =>
                {
                    AddressContacts.Add(contactPerson);
                    // The new contact is selected before Save runs, because Save works only on
                    // SelectedAddressContact.
                    SelectedAddressContact = contactPerson;
                    // Links the contact to the customer's first address. A customer without
                    // addresses gets 0, and Save then returns without attaching it.
                    contactPerson.AccountAddressI3D = Customer.Addresses.FirstOrDefault()?.I3D ?? 0;
                    // Save finishes synchronously, so discarding its task with Forget loses no
                    // work.
                    Save().Forget();
                }, ContactSalutations.ToList());

            var windowSettings = WindowSettings.WithSize(647, 400, 647, 400);
            _windowManager.ShowDialogAsync(customerAdministration, null, windowSettings);
        }

        private async Task DeleteContactPerson()
        {
            var result = await _webAccountService.GetAllWebAccounts();
            // All web accounts are fetched and filtered locally. Any account linked to this
            // contact whose Status is 1 blocks deletion before the user is asked to confirm.
            if (result.Data.Any(x =>
                                       x.AccountAddressContactI3D == SelectedAddressContact.I3D && x.Status == 1))
            {
                _messageManager.Show(LocalizedStrings.CustomerContactPersonViewModel_DeleteContactPerson_Dieser_Ansprechpartner_kann_nicht_gelöscht_werden__da_eine_Verknüpfung_zu_einem_aktivem_Web_Account_besteht_,
                    LocalizedStrings.Warnung, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            var messageResult = _messageManager.Show(LocalizedStrings.CustomerContactPersonViewModel_DeleteContactPerson_Ansprechpartner_wirklich_löschen_+ "?" + LocalizedStrings.CustomerContactPersonViewModel_DeleteContactPerson_Änderungen_treten_erst_nach_Speicherung_in_Kraft,
                LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            
            if (messageResult != MessageBoxResult.Yes)
            {
                return;
            }

            // The default-contact check runs only after the user has confirmed.
            if (SelectedAddressContact!.IsDefault)
            {
                _messageManager.Show(
                    LocalizedStrings
                        .CustomerContactPersonViewModel_DeleteContactPerson_Standard_Asnprechpartner_kann_nicht_gelöscht_werden,
                    LocalizedStrings.Warnung, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Deletion only sets IsActive to false, and the contact stays in AddressContacts.
            // Selecting the first entry then re-syncs both pickers.
            SelectedAddressContact.IsActive = false;
            SelectedAddressContact = AddressContacts.FirstOrDefault();
        }

        private async Task AddWebAccount()
        {
            // An I3D of 0 is treated as not yet stored, which is the same test Save uses, so web
            // accounts are offered only for contacts the server already knows.
            if (SelectedAddressContact.I3D == 0)
            {
                _messageManager.Show(LocalizedStrings.CustomerContactPersonViewModel_AddWebAccount_Bitte_speichern_Sie__bevor_Sie_die_WebAccount_Verwaltung_öffnen_,
                    LocalizedStrings.Info);
                return;
            }

            var model = await IoC.Get<WebAccountViewModel>().Initialize(this.Customer, SelectedAddressContact);
            var windowSettings = WindowSettings.WithSize(1280, 720, 1280, 720);
            await _windowManager.ShowDialogAsync(model, null, windowSettings);
        }

        private bool AddressContactSelected()
        {
            return SelectedAddressContact != null;
        }

        private bool CanDelete()
        {
            // Deletion needs a selection and at least two contacts, so a customer's last remaining
            // contact cannot be deleted.
            return SelectedAddressContact != null && AddressContacts.Count > 1;
        }


        public void Initialize(AccountDTO customer, BindableCollection<ContactDepartmentDTO> departments, List<AccountAddressContactDTO> addressContacts, List<ContactSalutationDTO> salutations, bool enableCustomerAdministration)
        {
            Customer = customer;
            Departments = departments;
            // ContactSalutations and Departments are assigned before any selection, because the
            // SelectedAddressContact setter looks up both lists.
            ContactSalutations = salutations.ToObservableCollection();
            EnableCustomerAdministration = enableCustomerAdministration;
            AddressContacts = addressContacts.ToObservableCollection();
            // Preselects the first contact that is marked IsDefault and has a non-empty last name.
            // If there is none, the selection and both pickers stay empty.
            SelectedAddressContact = AddressContacts.FirstOrDefault(f => f.IsDefault && !string.IsNullOrEmpty(f.Lastname));
        }

        public bool EnableCustomerAdministration
        {
            get => _enableCustomerAdministration;
            set => Set(ref _enableCustomerAdministration, value);
        }
        /// <summary>
        /// Sends nothing to a service and returns a completed task on every path. It only adds a
        /// new contact (I3D 0) with a nonzero AccountAddressI3D to the Contacts of the customer's
        /// first address, and it expects SelectedAddressContact to be non-null.
        /// </summary>
        public Task Save()
        {
            if (SelectedAddressContact.I3D == 0)
            {
                if (SelectedAddressContact.AccountAddressI3D == 0)
                {
                    return Task.CompletedTask;
                }

                var contacts = Customer.Addresses.First()
                    .Contacts;
                contacts.Add(SelectedAddressContact);
            }
            
            return Task.CompletedTask;
        }
    }
}
