/*
 * Drives a dialog that requests a new business account from the license service for one or more
 * selected customers and then stores it. InitCreate must run before the dialog is used, because it
 * creates the Account that CanSave, Save and the selection handler all read. While the user edits,
 * the CanSave check behind SaveCommand picks one warning text. On save, each customer gets its own
 * license request through GDataConnectionManager, the returned credentials go into the shared
 * Account, and IGDataService stores it; the callback receives each stored account.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.WPF.GDataGenerateLicenseProductive;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DocuBoard.Contracts.AntiVirus;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    public class GDataEditAccountViewModel : BaseViewModel
    {
        private readonly GDataConnectionManager _connectionManager;
        private readonly IMessageManager _messageManager;
        private bool _accepted;
        private GDataBusinessAccount _account;
        private BindableCollection<CustomerPreviewDTO> _customers;
        private string _price;
        private string _saveText;
        private string _warningText;
        private bool _isBusinessCustomer;
        private BindableCollection<CustomerPreviewDTO> _selectedCustomer;
        private Action<GDataBusinessAccount> _addAccountAction;
        private BindableCollection<string> _countries;

        public GDataEditAccountViewModel(IMessageManager messageManager)
        {
            _messageManager = messageManager;
            _connectionManager = new GDataConnectionManager();
            InitCommands();
            Price = "29,95";
            // Runs before any Account exists; this is harmless because the setter only touches
            // Account when the value changes to false.
            IsBusinessCustomer = true;
            SelectedCustomers = new BindableCollection<CustomerPreviewDTO>();
            // Keeps Account.Company in step with the selection. With exactly one customer, Company
            // takes that customer's name; otherwise it is cleared. For example, selecting three
            // customers empties Company and makes CanEditCompany false.
            SelectedCustomers.CollectionChanged += (sender, args) =>
            {
                if (Account != null)
                {
                    Account.Company = SelectedCustomers.Count == 1 ? SelectedCustomers.First().Name : string.Empty;
                }

                // CanEditCompany is computed from the count and has no setter, so its change must
                // be raised here.
                NotifyOfPropertyChange(() => CanEditCompany);
            };
            Countries = new BindableCollection<string>{
                    "Deutschland",
                    "Österreich",
                    "Schweiz",
                    "Vereinigtes Königreich",
                    "Niederlande"
                };
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        public BindableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        public BindableCollection<CustomerPreviewDTO> SelectedCustomers
        {
            get => _selectedCustomer;
            set => Set(ref _selectedCustomer, value);
        }

        public GDataBusinessAccount Account
        {
            get => _account;
            set => Set(ref _account, value);
        }

        public bool Accepted
        {
            get => _accepted;
            set => Set(ref _accepted, value);
        }

        public string Price
        {
            get => _price;
            set => Set(ref _price, value);
        }

        public string SaveText
        {
            get => _saveText;
            set => Set(ref _saveText, value);
        }

        public string WarningText
        {
            get => _warningText;
            set => Set(ref _warningText, value);
        }

        public bool IsBusinessCustomer
        {
            get => _isBusinessCustomer;
            set
            {
                // Set returns true only on a real change, so switching to a non-business customer
                // fills TaxId with a fixed placeholder, which lets the TaxId check in CanSave
                // pass. Switching back leaves the placeholder in place.
                if (Set(ref _isBusinessCustomer, value) && !value)
                    Account.TaxId = "keine";
            }
        }

        /// <summary>
        /// True for zero or one selected customer. With several customers, Save takes Company from
        /// each customer in turn, so CanSave skips the Company check.
        /// </summary>
        public bool CanEditCompany => SelectedCustomers.Count <= 1;

        public BindableCollection<string> Countries
        {
            get => _countries;
            set => Set(ref _countries, value);
        }

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            // CanSave also writes WarningText each time the command asks whether saving is
            // allowed.
            SaveCommand = new AsyncCommand(Save, CanSave);
        }

        private void Cancel()
        {
            TryCloseAsync();
        }

        /// <summary>
        /// Handles the selected customers one after another on the same Account object, so
        /// CustomerI3D, the credentials and, with several customers, Company are overwritten in
        /// each pass. A failure in either phase shows an error and returns, leaving earlier
        /// customers' accounts saved and the dialog open.
        /// </summary>
        private async Task Save()
        {
            foreach (CustomerPreviewDTO customer in SelectedCustomers)
            {
                Account.CustomerI3D = customer.I3D;
                if (SelectedCustomers.Count > 1)
                {
                    Account.Company = customer.Name;
                }

                generatelicenseResponse1 company;
                using (this.Loading(LocalizedStrings.GDataEditAccountViewModel_Save_Business_Account_wird_bei_G_DATA_beantragt___))
                {
                    generate license = new generate
                    {
                        customer = _connectionManager.BusinessAccountToCustomer(Account),
                        product = "GDATA_AVMN_RBTV",
                        version = 1.0f,
                        unlimited = true
                    };
                    company = await _connectionManager.CreateGDataBusinessAccount(license);

                    // Any status other than "0" counts as a failed request, and nothing is saved
                    // for that customer.
                    if (company.generatelicenseResponse.status != "0")
                        {
                            _messageManager.ShowError(LocalizedStrings.GDataEditAccountViewModel_Save_Beim_Erstellen_des_G_DATA_Business_Accounts_ist_ein_Fehler_aufgetreten_);
                            return;
                        }
                }

                using (this.Loading(LocalizedStrings.GDataEditAccountViewModel_Save_Business_Account_wird_gespeichert___))
                {
                    Account.UserName = company.generatelicenseResponse.licenseResponse.userName;
                    Account.Password = company.generatelicenseResponse.licenseResponse.password;
                    Account.ReferenceNumber = company.generatelicenseResponse.licenseResponse.identifier;

                    // The account is wrapped in a one-item list for the batch save, and only the
                    // first returned entry goes to the callback as the stored version.
                    var result = await IoC.Get<IGDataService>().SaveOrUpdateBusinessAccounts(Account.ToDto().ObjectToList());

                    if (result.IsError)
                        {
                            _messageManager.ShowError(LocalizedStrings.GDataEditAccountViewModel_Save_Beim_Speichern_des_G_DATA_Business_Accounts_ist_ein_Fehler_aufgetreten_ + Environment.NewLine + result.Message);
                            return;
                        }
                    _addAccountAction?.Invoke(new GDataBusinessAccount(result.Data.FirstOrDefault()));
                    }
            }

            // Reached only when every selected customer was both requested and saved.
            await TryCloseAsync();
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failing group sets WarningText: customer
        /// selection, then contact data, then address data, then acceptance. On success the warning
        /// is cleared.
        /// </summary>
        private bool CanSave()
        {
            if (!SelectedCustomers.Any())
            {
                WarningText = LocalizedStrings.GDataEditAccountViewModel_CanSave_Bitte_wählen_Sie_einen_Kunden_aus_;
                return false;
            }

            if (string.IsNullOrWhiteSpace(Account.FirstName) ||
                 string.IsNullOrWhiteSpace(Account.LastName) ||
                 string.IsNullOrWhiteSpace(Account.Phone) ||
                 string.IsNullOrWhiteSpace(Account.EMail))
            {
                WarningText = LocalizedStrings.GDataEditAccountViewModel_CanSave_Die_Kontaktdaten_des_Ansprechpartners_müssen_angegeben_werden_;
                return false;
            }

            // Company is required only while it is editable, that is, with at most one customer.
            if ((CanEditCompany && string.IsNullOrWhiteSpace(Account.Company)) ||
                string.IsNullOrWhiteSpace(Account.TaxId) ||
                string.IsNullOrWhiteSpace(Account.Zip) ||
                string.IsNullOrWhiteSpace(Account.City) ||
                string.IsNullOrWhiteSpace(Account.Street) ||
                string.IsNullOrWhiteSpace(Account.Country))
            {
                WarningText = LocalizedStrings.GDataEditAccountViewModel_CanSave_Die_Adressdaten_des_Kunden_müssen_vollständig_sein_;
                return false;
            }

            if (!Accepted)
            {
                WarningText = LocalizedStrings.GDataEditAccountViewModel_CanSave_Sie_müssen_zustimmen_am_MSP_Programm_teilzunehmen_;
                return false;
            }

            WarningText = "";
            return true;
        }

        /// <summary>
        /// Stores the callback, sets captions, copies the customer list and starts from an empty
        /// Account. Returns this so the call can be chained when the dialog is opened.
        /// </summary>
        public GDataEditAccountViewModel InitCreate(List<CustomerPreviewDTO> customers, Action<GDataBusinessAccount> addAccountAction)
        {
            _addAccountAction = addAccountAction;
            DisplayName = LocalizedStrings.GDATABusinessAccountBeantragen;
            SaveText = LocalizedStrings.GDataEditAccountViewModel_InitCreate_Account_Beantragen;
            Customers = new BindableCollection<CustomerPreviewDTO>(customers);
            Account = new GDataBusinessAccount();

            return this;
        }
    }
}
