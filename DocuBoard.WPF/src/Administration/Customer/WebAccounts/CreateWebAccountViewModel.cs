/*
 * Creates a web account for one address contact of a customer. The caller must await Initialize
 * first, which stores the customer number and the contact and loads the customer-administration
 * web right; if that load fails, the screen closes with false. SaveWebAccountCommand runs only
 * while the password checks pass. Saving sends a new WebAccountDTO to the service, stores the
 * returned I3D in SavedWebAccount and closes with true. On an error it shows a message and stays
 * open.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Screen = Caliburn.Micro.Screen;

namespace DocuBoard.WPF.Views.Administration.Customer.WebAccounts
{
    public sealed partial class CreateWebAccountViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IWebAccountService _webAccountService;

        /// <summary>
        /// This stays null until LoadCustomerAdminWebRight succeeds.
        /// </summary>
        private WebRightsDTO _customerAdminWebRight;
        private int _customerI3D;
        private bool _isCustomerAdmin;
        private string _name;
        private string _password;
        private string _password2;
        private AddressContactDTO _selectedAddressContact;
        private string _warningText;

        public CreateWebAccountViewModel(IMessageManager messageManager, IWebAccountService webAccountService)
        {
            _messageManager = messageManager;
            _webAccountService = webAccountService;

            DisplayName = LocalizedStrings.CreateWebAccountViewModel_CreateWebAccountViewModel_NeuerWebaccount;

            // New accounts get the administration right unless the user clears this flag.
            IsCustomerAdmin = true;

            InitCommands();
        }

        public ICommand SaveWebAccountCommand { get; private set; }
        public ICommand AbortCommand { get; private set; }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public string Password2
        {
            get => _password2;
            set => Set(ref _password2, value);
        }

        public string WarningText
        {
            get => _warningText;
            set => Set(ref _warningText, value);
        }

        public bool IsCustomerAdmin
        {
            get => _isCustomerAdmin;
            set => Set(ref _isCustomerAdmin, value);
        }

        public WebAccountDTO SavedWebAccount { get; set; }

        private void InitCommands()
        {
            // CanCreateWebAccount is the command's can-execute check, and it also sets
            // WarningText, so the warning is updated each time the command re-queries.
            SaveWebAccountCommand = new AsyncCommand(SaveWebAccount, CanCreateWebAccount);
            AbortCommand = new DelegateCommand(Abort);
        }

        /// <summary>
        /// _selectedAddressContact must have been set by Initialize before this runs.
        /// </summary>
        private async Task SaveWebAccount()
        {
            // Save WebAccount
            var webAccount = new WebAccountDTO
            {
                Username = Name,
                AddressContactI3D = _selectedAddressContact.I3D,
                TypeI3D = _selectedAddressContact.I3D,
                Type = 2,
                CustomerI3D = _customerI3D,
                AddressI3D = _selectedAddressContact.AddressI3D,
                Status = 1,
                Password = Password
            };

            // The rights list starts empty, so an account saved without the admin flag has no web
            // rights.
            webAccount.WebRights = new System.Collections.Generic.List<WebRightsDTO>();
            if (IsCustomerAdmin)
                webAccount.WebRights.Add(_customerAdminWebRight);

            var result = await _webAccountService.SaveWebAccount(webAccount);
            // On an error the screen stays open, so the user can correct the input and save again.
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.CreateWebAccountViewModel_SaveWebAccount_BeimSpeichernDesWebAccountsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), Title, MessageBoxButton.OK, MessageBoxImage.Hand);

                return;
            }

            // A null Data value gives I3D 0 through GetValueOrDefault.
            webAccount.I3D = result.Data.GetValueOrDefault();
            SavedWebAccount = webAccount;

            // Closing with true tells the caller that SavedWebAccount holds the created account.
            await TryCloseAsync(true);
        }

        private bool CanCreateWebAccount()
        {
            // The checks run in order and stop at the first one that fails. That check's message
            // stays in WarningText.
            if (string.IsNullOrWhiteSpace(Password))
            {
                WarningText = LocalizedStrings.CreateWebAccountViewModel_CanCreateWebAccount_DasPasswortDarfNichtLeerSein;
                return false;
            }

            // A password such as "abc defg" fails here before the length check is reached.
            if (Password.Any(char.IsWhiteSpace))
            {
                WarningText = LocalizedStrings.CreateWebAccountViewModel_CanCreateWebAccount_PasswortDarfKeineLeerzeichenEnthalten;
                return false;
            }

            // For example, "abcdefg" has seven characters and is rejected.
            if (Password.Length < 8)
            {
                WarningText = LocalizedStrings.CreateWebAccountViewModel_CanCreateWebAccount_PasswortZuKurzMindestens8ZeichenEingeben;
                return false;
            }

            // A null Password2 counts as a mismatch. SequenceEqual compares the two passwords
            // character by character.
            if (Password2 == null || !Password.SequenceEqual(Password2))
            {
                WarningText = LocalizedStrings.CreateWebAccountViewModel_CanCreateWebAccount_PasswörterStimmenNichtÜberein;
                return false;
            }

            // The warning is cleared only when all checks pass.
            WarningText = string.Empty;

            return true;
        }

        private void Abort()
        {
            // This closes the screen with false, and the returned task is not awaited.
            TryCloseAsync(false);
        }

        /// <summary>
        /// Returning this lets the caller await the setup and use the screen in one expression.
        /// </summary>
        public async Task<CreateWebAccountViewModel> Initialize(int customerI3D, AddressContactDTO selectedAddressContact)
        {
            _customerI3D = customerI3D;
            _selectedAddressContact = selectedAddressContact;

            await LoadCustomerAdminWebRight();

            return this;
        }

        private async Task LoadCustomerAdminWebRight()
        {
            var result = await _webAccountService.GetCustomerAdministrationWebRight();
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.CreateWebAccountViewModel_LoadCustomerAdminWebRight_BeimInitialisierenDerOberflächeIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                // After a failed load the screen closes, and _customerAdminWebRight stays unset.
                await TryCloseAsync(false);
                
                return;
            }

            _customerAdminWebRight = result.Data;
        }
    }
}
