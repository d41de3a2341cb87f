/*
 * Drives the add-customer dialog. The caller passes the country list and a callback to Initialize,
 * which also loads contact salutations, and then the user fills in name, address and contact
 * person. Add asks the account service for a new customer account, copies the form values into
 * that account's first address and its first contact, saves it, reports the outcome, passes the
 * saved account to the callback and closes with true. Abort closes with false, and CanAdd keeps
 * AddCommand disabled until the form is complete.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using Bradefen.Interfaces.Accounts;
using Bradefen.Data.WebServices.Administration.MasterData;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Interfaces;
using GarteRex.Common.Extensions;
using System.Windows;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Administration.Customer.AddCustomer;

public sealed class AddCustomerViewModel 
    : Screen
{
    #region Fields

    private readonly IMessageManager _messageManager;
    private readonly IAccountService _accountService;
    private readonly ICustomerService _customerService;
    private string _city;
    private string _contactPersonFirstName;
    private string _contactPersonLastName;
    private ObservableCollection<CountryDTO> _countries;
    private string _customerName;
    private CountryDTO _selectedCountry;
    private string _street;
    private string _zip;
    /// <summary>
    /// Set only by Initialize and invoked after a successful save, so Initialize must run before
    /// Add is executed.
    /// </summary>
    private Action<AccountDTO> _addCustomerAction;
    private ObservableCollection<ContactSalutationDTO> _salutations;
    private ContactSalutationDTO _selectedSalutation;

    #endregion

    #region Constructors

    public AddCustomerViewModel(IMessageManager messageManager, IAccountService accountService, ICustomerService customerService)
    {
        _messageManager = messageManager;
        _accountService = accountService;
        _customerService = customerService;
        DisplayName = LocalizedStrings.AddCustomerViewModel_AddCustomerViewModel_NeuerKunde;
        InitCommands();
    }
    #endregion

    #region RelayCommands

    public ICommand AbortCommand { get; private set; }
    public ICommand AddCommand { get; private set; }

    #endregion

    #region Properties

    public string CustomerName
    {
        get => _customerName;
        set => Set(ref _customerName, value);
    }

    public string Street
    {
        get => _street;
        set => Set(ref _street, value);
    }

    public string Zip
    {
        get => _zip;
        set => Set(ref _zip, value);
    }

    public string City
    {
        get => _city;
        set => Set(ref _city, value);
    }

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

    public CountryDTO SelectedCountry
    {
        get => _selectedCountry;
        set => Set(ref _selectedCountry, value);
    }

    public ObservableCollection<CountryDTO> Countries
    {
        get => _countries;
        set => Set(ref _countries, value);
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
    
    #endregion

    #region Methods        

    private void InitCommands()
    {
        AbortCommand = new DelegateCommand(Abort);
        // Add runs asynchronously and is enabled only while CanAdd returns true.
        AddCommand = new AsyncCommand(Add, CanAdd);
    }

    /// <summary>
    /// Closes dialog
    /// </summary>
    private void Abort()
    {
        TryCloseAsync(false);
    }

    private async Task Add()
    {
        // The account is built in two round trips: CreateNewAccount returns a customer-typed
        // account object, the form values are written into it locally, and only then is it passed
        // to SaveAccount.
        var createNewAccountResult = await _accountService.CreateNewAccount(new CreateNewAccountRequest
        {
            MixMode = true,
            DefaultAccountType = AccountTypeKind.Customer
        });

        if (!createNewAccountResult.IsSuccess)
        {
            // The server message is lowercased before the check, so "Access denied" becomes
            // "access denied", matches, and shows the localized missing-permission text. Any other
            // message is shown unchanged.
            _messageManager.ShowError(createNewAccountResult.Message.ToLower().Contains("access")
                ? LocalizedStrings.AddCustomerViewModel_Add_Sie_haben_nicht_das_Recht_um_Kunden_anzulegen__Bitte_wenden_Sie_sich_an_Ihren_Administrator_
                : createNewAccountResult.Message, LocalizedStrings.Fehler, MessageBoxButton.OK,
                MessageBoxImage.Error);
            DocuBoardLogging.DocuBoardBllLogger.Error(createNewAccountResult.Message);
            return;
        }

        // The code relies on the returned account carrying at least one address that holds at
        // least one contact, because First() throws when either list is empty.
        var account = createNewAccountResult.Data;
        account.Name = CustomerName;

        var accountAddress = account.Addresses.First();
        accountAddress.Street = Street;
        accountAddress.Zip = Zip;
        accountAddress.City = City;
        // SelectedCountry and SelectedSalutation cannot be null here, because CanAdd keeps the
        // command disabled until both are chosen.
        accountAddress.CountryI3D = SelectedCountry.I3D;
        accountAddress.IsActive = true;

        var accountAddressContact = accountAddress.Contacts.First();
        accountAddressContact.Firstname = ContactPersonFirstName;
        accountAddressContact.Lastname = ContactPersonLastName;
        accountAddressContact.SalutationI3D = SelectedSalutation.I3D;
        accountAddressContact.IsActive = true;

        var saveAccountResult = await _accountService.SaveAccount(new SaveAccountRequest
        {
            Account = account,
            MixMode = true
        });
        if (!saveAccountResult.IsSuccess)
        {
            // A non-permission failure fills the localized template with a line break as {0} and
            // the server message as {1}.
            _messageManager.ShowError(saveAccountResult.Message.ToLower().Contains("access")
                    ? LocalizedStrings.AddCustomerViewModel_Add_Sie_haben_nicht_das_Recht_um_Kunden_zu_aendern__Bitte_wenden_Sie_sich_an_Ihren_Administrator_
                : string.Format(LocalizedStrings.AddCustomerViewModel_Add_BeimSpeichernDesKundenIstFolgenderFehlerAufgetreten01,
                    Environment.NewLine, saveAccountResult.Message), LocalizedStrings.Fehler, MessageBoxButton.OK,
                MessageBoxImage.Error);
            DocuBoardLogging.DocuBoardBllLogger.Error(saveAccountResult.Message);
            return;
        }

        // The success notice appears before the callback and the close, and it warns that filtered
        // customer lists may not show the new customer.
        _messageManager.Show(LocalizedStrings.AddCustomerViewModel_Add_Kunde_erfolgreich_angelegt__Falls_Sie_Kundenlisten_Black_Whitelist_aktiv_haben__werden_neu_angelegte_Kunden_unter_Umständen_nicht_angezeigt_,
            LocalizedStrings.Informationen);
        // The callback receives the account returned in the save response, not the locally edited
        // object.
        _addCustomerAction.Invoke(saveAccountResult.Data);
        await TryCloseAsync(true);
    }

    private bool CanAdd()
    {
        // Whitespace-only input counts as empty, so "  " in any text field keeps AddCommand
        // disabled.
        return !string.IsNullOrWhiteSpace(CustomerName) && !string.IsNullOrWhiteSpace(Street) &&
            !string.IsNullOrWhiteSpace(Zip) && !string.IsNullOrWhiteSpace(City) &&
            !string.IsNullOrWhiteSpace(ContactPersonFirstName) && !string.IsNullOrWhiteSpace(ContactPersonLastName) &&
            SelectedCountry != null && SelectedSalutation != null;
    }

    /// <summary>
    /// Returns the same instance so a caller can await setup and pass the result straight to the
    /// window manager. Only the Data of the salutation result is read.
    /// </summary>
    public async Task<AddCustomerViewModel> Initialize(ObservableCollection<CountryDTO> countries, Action<AccountDTO> addCustomerAction)
    {
        Countries = countries;
        _addCustomerAction = addCustomerAction;
        var contactSalutationResult = await _customerService.GetContactSalutations();
        Salutations = contactSalutationResult.Data.ToObservableCollection();
        return this;
    }

        #endregion
    }
