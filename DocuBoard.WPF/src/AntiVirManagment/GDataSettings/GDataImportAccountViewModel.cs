/*
 * Drives a dialog that attaches an existing business account to a customer from an entered login
 * and reference number. Initialize must be called first to supply the customer list and the
 * callback. Choosing a customer starts a lookup of that customer's stored reference number through
 * IGDataService. Import then builds an account from the entered values, saves it through the same
 * service, hands the stored result to the callback and closes.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DocuBoard.Contracts.AntiVirus;
using System.Linq;
using Bradefen.Core.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    public class GDataImportAccountViewModel : BaseViewModel
    {
        private readonly IMessageManager _messageManager;
        private Action<GDataBusinessAccount> _addAccountAction;
        private BindableCollection<CustomerPreviewDTO> _customers;
        private string _password;
        private string _referenceNumber;
        private CustomerPreviewDTO _selectedCustomer;
        private string _username;


        public GDataImportAccountViewModel(IMessageManager messageManager)
        {
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.BestehendenGDATABusinessAccountImportieren;

            InitCommands();
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand ImportCommand { get; private set; }

        public string Username
        {
            get => _username;
            set => Set(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public string ReferenceNumber
        {
            get => _referenceNumber;
            set => Set(ref _referenceNumber, value);
        }


        public BindableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        public CustomerPreviewDTO SelectedCustomer
        {
            get => _selectedCustomer;
            set
            {
                Set(ref _selectedCustomer, value);
                // GetReferenceNumber is not awaited, so the setter returns at once.
                // ReferenceNumber changes later, when the lookup finishes, and overwrites any
                // value typed in the meantime.
                GetReferenceNumber();
            }
        }


        public void Initialize(List<CustomerPreviewDTO> customers, Action<GDataBusinessAccount> addAccountAction)
        {
            Customers = new BindableCollection<CustomerPreviewDTO>(customers);
            _addAccountAction = addAccountAction;
        }

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            ImportCommand = new AsyncCommand(Import, CanImport);
        }

        private void Cancel()
        {
            TryCloseAsync();
        }

        /// <summary>
        /// Leaves ReferenceNumber unchanged when no customer is selected or the service reports an
        /// error, so a value from an earlier customer can remain.
        /// </summary>
        private async Task GetReferenceNumber()
        {
            if (SelectedCustomer == null)
                return;

            var result = await IoC.Get<IGDataService>().GetGDataReferenceNumber(SelectedCustomer.I3D);

            if (result.IsError)
                return;

            ReferenceNumber = result.Data;
        }

        /// <summary>
        /// On a save error the message is shown and the method returns, so the dialog stays open.
        /// Only a successful save reaches the close.
        /// </summary>
        private async Task Import()
        {
            using (this.Loading($"{LocalizedStrings.GDataImportAccountViewModel_Import_Importiere_Kunde}"))
            {
                GDataBusinessAccount account = new GDataBusinessAccount
                {
                    UserName = Username,
                    Password = Password,
                    ReferenceNumber = ReferenceNumber,
                    CustomerI3D = SelectedCustomer.I3D
                };


                var result = await IoC.Get<IGDataService>().SaveOrUpdateBusinessAccounts(account.ToDto().ObjectToList());
                if(result.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.GDataEditAccountViewModel_Save_Beim_Speichern_des_G_DATA_Business_Accounts_ist_ein_Fehler_aufgetreten_ + Environment.NewLine + result.Message);
                    return;
                }
                _addAccountAction?.Invoke(new GDataBusinessAccount(result.Data.FirstOrDefault()));
            }

            await TryCloseAsync();
        }

        /// <summary>
        /// Requires all three text fields to be non-blank and a customer to be chosen, so Import
        /// can read SelectedCustomer.I3D without a null check.
        /// </summary>
        private bool CanImport()
        {
            return !string.IsNullOrWhiteSpace(Username) &&
                   !string.IsNullOrWhiteSpace(Password) &&
                   !string.IsNullOrWhiteSpace(ReferenceNumber) &&
                   SelectedCustomer != null;
        }
    }
}
