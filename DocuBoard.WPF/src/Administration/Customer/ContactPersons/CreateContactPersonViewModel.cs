/*
 * Collects a new contact person's first name, last name and salutation, then hands the result to a
 * callback supplied by the caller. Callers must call Initialize after construction to supply that
 * callback and the salutation choices, because Add relies on both. The Add command is enabled only
 * when both names contain non-whitespace text and a salutation is selected. When run, it builds an
 * active contact, passes it to the callback and closes the screen with a true result. Abort closes
 * the screen with a false result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Administration.Customer.ContactPersons
{
    public sealed class CreateContactPersonViewModel : Screen
    {
        private readonly ICustomerService _customerService;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Set by Initialize; Add invokes it with the built contact, so it must be set before the
        /// user can add.
        /// </summary>
        private Action<AccountAddressContactDTO> _addContactPersonAction;
        private string _contactPersonFirstName;
        private string _contactPersonLastName;
        private ObservableCollection<ContactSalutationDTO> _salutations;
        private ContactSalutationDTO _selectedSalutation;

        public CreateContactPersonViewModel(IMessageManager messageManager,
            ICustomerService customerService)
        {
            _messageManager = messageManager;
            _customerService = customerService;

            DisplayName = LocalizedStrings.CreateContactPersonViewModel_NewContactPerson;
            Salutations = new ObservableCollection<ContactSalutationDTO>();
            InitCommands();
        }

        public ICommand AbortCommand { get; private set; }
        public ICommand AddCommand { get; private set; }

        public string ContactPersonFirstName
        {
            get => _contactPersonFirstName;
            set => Set(ref _contactPersonFirstName, value);
        }

        public string ContactPersonLastName
        {
            get => _contactPersonLastName;
            set => Set(ref _contactPersonLastName, value);
        }

        public ObservableCollection<ContactSalutationDTO> Salutations
        {
            get => _salutations;
            set => Set(ref _salutations, value);
        }

        public ContactSalutationDTO SelectedSalutation
        {
            get => _selectedSalutation;
            set => Set(ref _selectedSalutation, value);
        }

        private void InitCommands()
        {
            AbortCommand = new DelegateCommand(Abort);
            // CanAdd gates AddCommand, so Add can read SelectedSalutation.I3D only while a
            // salutation is selected.
            AddCommand = new DelegateCommand(Add, CanAdd);
        }

        private void Abort()
        {
            TryCloseAsync(false);
        }

        private void Add()
        {
            var acc = new AccountAddressContactDTO
            {
                Firstname = ContactPersonFirstName,
                Lastname = ContactPersonLastName,
                SalutationI3D = SelectedSalutation.I3D,
                IsActive = true
            };

            // The caller receives the new contact before the screen is asked to close with a true
            // result.
            _addContactPersonAction(acc);
            TryCloseAsync(true);
        }

        /// <summary>
        /// Whitespace-only names count as empty, so a first name of "  " keeps Add disabled.
        /// </summary>
        private bool CanAdd() => 
            !string.IsNullOrWhiteSpace(ContactPersonFirstName) && !string.IsNullOrWhiteSpace(ContactPersonLastName) && SelectedSalutation != null;

        /// <summary>
        /// Adds the given salutations to the collection created in the constructor and returns the
        /// same instance, so resolving and setup can be chained in one expression.
        /// </summary>
        public CreateContactPersonViewModel Initialize(Action<AccountAddressContactDTO> addContactPersonAction, List<ContactSalutationDTO> salutations)
        {
            _addContactPersonAction = addContactPersonAction;
            Salutations.AddRange(salutations);

            return this;
        }
    }
}
