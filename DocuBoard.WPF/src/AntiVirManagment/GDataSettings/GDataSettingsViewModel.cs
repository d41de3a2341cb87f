/*
 * Settings screen for G DATA business accounts. Initialize starts four loads at once: the EULA
 * check, the active accounts, the customers and the device statistics. Each load shows its own
 * error message and returns. IsEnabled becomes true only when a stored acceptance says accepted,
 * or when the EULA dialog later reports acceptance. NewAccount and AddAccount open dialogs that
 * offer only customers without an account, and each dialog's callback appends its result to
 * Accounts. DisableAccount asks for confirmation, saves the selected account as disabled and
 * removes it from the list.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    public class GDataSettingsViewModel : BaseViewModel
    {
        private readonly IWindowManager _windowManager;
        private readonly IMessageManager _messageManager;
        private readonly IGDataService _gDataService;
        /// <summary>
        /// Null until LoadCustomers assigns it; NewAccount and AddAccount filter this list, so they
        /// need LoadCustomers to have run.
        /// </summary>
        private BindableCollection<CustomerPreviewDTO> _customers;
        private GDataActiveDeviceCounts _statistics;
        private BindableCollection<GDataBusinessAccount> _accounts;
        private GDataBusinessAccount _selectedAccount;
        /// <summary>
        /// Gate for the screen. It is set to true only by CheckIfEulaAccepted or by the EULA
        /// dialog's callback, and nothing in this class sets it back to false.
        /// </summary>
        private bool _isEnabled;

        public GDataSettingsViewModel(
            IWindowManager windowManager,
            IMessageManager messageManager,
            IGDataService gDataService)
        {
            // DisplayName comes from beltetra.iid.cCC(), which this file does not show.
            _windowManager = windowManager;
            _messageManager = messageManager;
            _gDataService = gDataService;
            DisplayName = beltetra.iid.cCC();

            InitCommands();

            // Created up front so that LoadAccounts can AddRange into it and the dialog callbacks
            // can Add to it.
            Accounts = new BindableCollection<GDataBusinessAccount>();
        }

        /// <summary>
        /// Gets the NewAccountCommand
        /// </summary>
        public ICommand NewAccountCommand { get; private set; }

        /// <summary>
        /// Gets the AddAccountCommand
        /// </summary>
        public ICommand AddAccountCommand { get; private set; }

        /// <summary>
        /// Gets the EditAccountCommand
        /// </summary>
        public ICommand EditAccountCommand { get; private set; }

        /// <summary>
        /// Gets the DisableAccountCommand
        /// </summary>
        public ICommand DisableAccountCommand { get; private set; }

        public BindableCollection<CustomerPreviewDTO> Customers
        {
            get { return _customers; }
            set { Set(ref _customers, value); }
        }

        public BindableCollection<GDataBusinessAccount> Accounts
        {
            get { return _accounts; }
            set { Set(ref _accounts, value); }
        }

        public GDataBusinessAccount SelectedAccount
        {
            get { return _selectedAccount; }
            set { Set(ref _selectedAccount, value); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { Set(ref _isEnabled, value); }
        }

        public GDataActiveDeviceCounts Statistics
        {
            get { return _statistics; }
            set { Set(ref _statistics, value); }
        }

        private void InitCommands()
        {
            NewAccountCommand = new DelegateCommand(NewAccount);
            AddAccountCommand = new DelegateCommand(AddAccount);
            // Edit needs a selection. Disable also needs the selected account to be not yet
            // disabled.
            EditAccountCommand = new DelegateCommand(EditAccount, HasAccountSelected);
            DisableAccountCommand = new AsyncCommand(DisableAccount, CanDisableAccount);
        }

        /// <summary>
        /// Shows the window to create a new G DATA business account
        /// </summary>
        private void NewAccount()
        {
            var vm = IoC.Get<GDataEditAccountViewModel>();
            // The dialog gets only customers whose I3D matches no account's CustomerI3D. For
            // example, customers 1, 2 and 3 with one account for customer 2 leave 1 and 3. ToList
            // takes that list as it is now; the callback adds the created account.
            vm.InitCreate(Customers.Where(x => Accounts.All(y => y.CustomerI3D != x.I3D)).ToList(), account =>
            {
                Accounts.Add(account);
            });

            var windowSettings = WindowSettings.WithSize(850, 680, 850, 680);
            // Not awaited, so this method returns at once and Accounts changes later through the
            // callback.
            _windowManager.ShowWindowAsync(vm, null, windowSettings);
        }

        /// <summary>
        /// Shows the window to add a already existing G DATA business account to DocuBoard
        /// </summary>
        private void AddAccount()
        {
            var vm = IoC.Get<GDataImportAccountViewModel>();
            // Same filter as NewAccount, so a customer that already has an account can't be linked
            // to a second one.
            vm.Initialize(Customers.Where(x => Accounts.All(y => y.CustomerI3D != x.I3D)).ToList(), account =>
            {
                Accounts.Add(account);
            });

            var windowSettings = WindowSettings.WithSize(850, 680, 850, 680);
            _windowManager.ShowWindowAsync(vm, null, windowSettings);
        }

        private void EditAccount()
        {
        }

        /// <summary>
        /// Deactivates the selected G DATA account
        /// </summary>
        private async Task DisableAccount()
        {
            var result = _messageManager.Show(LocalizedStrings.GDataSettingsViewModel_DisableAccount_Wollen_Sie_den_ausgew,
                    LocalizedStrings.GDataSettingsViewModel_DisableAccount_Account_deaktivieren,
                    buttons: MessageBoxButton.YesNoCancel,
                    image: MessageBoxImage.Question);

            // Only Yes continues. No, Cancel or closing the box leaves the account unchanged.
            if (result != MessageBoxResult.Yes) return;

            // The flag is set before ToDto so that the DTO sent to the service carries the
            // disabled state.
            SelectedAccount.IsDisabled = true;

            // ObjectToList wraps the single DTO because the service takes a collection of
            // accounts.
            var saveBusinessAccountResult = await IoC.Get<IGDataService>().SaveOrUpdateBusinessAccounts(SelectedAccount.ToDto().ObjectToList());
            if (saveBusinessAccountResult.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.GDataSettingsViewModel_DisableAccount_Beim_Deaktivieren_des_G_DATA + Environment.NewLine + saveBusinessAccountResult.Message, beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            _messageManager.Show(LocalizedStrings.GDataSettingsViewModel_DisableAccount_Der_Account_wurde_erfolgreich_gekündigt_, LocalizedStrings.GDataSettingsViewModel_DisableAccount_Account_aufgelöst, MessageBoxButton.OK, MessageBoxImage.None);
            // Removed only after a successful save. LoadAccounts asks for enabled accounts only,
            // so the list matches what a reload would show.
            Accounts.Remove(SelectedAccount);
        }

        private bool HasAccountSelected()
        {
            return SelectedAccount != null;
        }

        private bool CanDisableAccount()
        {
            return HasAccountSelected() && !SelectedAccount.IsDisabled;
        }

        /// <summary>
        /// Initializes the data for the window
        /// </summary>
        public async Task Initialize()
        {
            // All four tasks start before any is awaited, and WhenAll completes when every one has
            // finished. A failed Result is handled inside each method, so one failing load does
            // not keep the others from filling their data.
            await Task.WhenAll(
                CheckIfEulaAccepted(),
                LoadAccounts(),
                LoadCustomers(),
                LoadStatistics()
            );
        }

        private async Task CheckIfEulaAccepted()
        {
            using (Loading(LocalizedStrings.GDataSettingsViewModel_CheckIfEulaAccepted_EULA_überprüfen))
            {
                var localInformationStorageService = IoC.Get<ILocalInformationStorageService>();
                BradefenAuthenticationDTO localUser = localInformationStorageService.LoadLocalInformation<BradefenAuthenticationDTO>();

                // A missing user or a customer login shows an error and leaves IsEnabled false,
                // which keeps the screen locked.
                if (localUser == null)
                {
                    _messageManager.ShowError(
                        LocalizedStrings.GDataSettingsViewModel_CheckIfEulaAccepted_Fehler__Der_Benutzer_konnte_nicht_geladen_werden_, beltetra.iid.Dw(), MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                if (localUser.IsCustomerLogin)
                {
                    _messageManager.ShowError(LocalizedStrings.GDataSettingsViewModel_CheckIfEulaAccepted_Fehler__unzureichende_Berechtigungen, beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                var getGDataEulaAcceptedResult = await _gDataService.GetGDataEulaAccepted();
                if (getGDataEulaAcceptedResult.IsError)
                {
                    _messageManager.ShowError(
                        LocalizedStrings.GDataSettingsViewModel_CheckIfEulaAccepted_Beim_Überprüfen_der_EULA_ist_folgender_Fehler_aufgetreten_ + getGDataEulaAcceptedResult.Message, beltetra.iid.Dw(), MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // Null data means no acceptance is stored. Both that case and a stored refusal
                // open the EULA dialog instead of enabling the screen.
                if (getGDataEulaAcceptedResult.Data == null)
                {
                    ShowEulaWindow();
                    return;
                }

                if (!getGDataEulaAcceptedResult.Data.Accepted)
                {
                    ShowEulaWindow();
                    return;
                }

                // Reached only when a stored record exists with Accepted set.
                IsEnabled = true;
            }

        }

        private void ShowEulaWindow()
        {
            var vm = IoC.Get<GDataEula.GDataAcceptEulaViewModel>();
            // The accepted record is ignored here; only the fact that the callback ran matters,
            // and it unlocks the screen.
            vm.Initialize(accepted =>
            {
                IsEnabled = true;
            });

            var windowSettings = WindowSettings.WithSize(600, 400, 600, 400);
            // Not awaited, so CheckIfEulaAccepted returns, and its Loading scope ends, while the
            // dialog is still open.
            _windowManager.ShowWindowAsync(vm, null, windowSettings);
        }

        private async Task LoadAccounts()
        {
            using (Loading(LocalizedStrings.LadeAccounts))
            {
                var returnResult = await IoC.Get<IGDataService>().GetBusinessAccounts(new GDataBusinessAccountFilter
                {
                    LoadDisabled = false,
                });

                if (returnResult.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.GDataSettingsViewModel_LoadAccounts_Beim_Laden_der_G_DATA_Business_Accounts_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + returnResult.Message, beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }

                // Each DTO is wrapped in a GDataBusinessAccount and appended to the existing
                // collection.
                Accounts.AddRange(returnResult.Data.Select(account => new GDataBusinessAccount(account)).ToList());

                // AddRange raises only collection events. Raising PropertyChanged for the property
                // also makes bindings that take the whole collection re-evaluate, such as
                // multi-bindings feeding a converter.
                NotifyOfPropertyChange(() => Accounts);
            }
        }

        private async Task LoadCustomers()
        {
            using (Loading(LocalizedStrings.LadeKunden))
            {
                var returnResult = await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys(string.Empty);

                // A new empty collection is assigned before the result is checked, so after an
                // error Customers is empty rather than null.
                Customers = new BindableCollection<CustomerPreviewDTO>();

                if (returnResult.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.GDataSettingsViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + returnResult.Message, beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                Customers.AddRange(returnResult.Data);

                // Multi-bindings that pass Customers to MultiCustomerI3DToNameConverter re-run
                // only on property change, not on collection change, so this refreshes the
                // displayed names.
                NotifyOfPropertyChange(() => Customers);
            }
        }

        private async Task LoadStatistics()
        {
            using (Loading(LocalizedStrings.GDataSettingsViewModel_LoadStatistics_Lade_Statistiken___))
            {
                var returnResult = await _gDataService.GetGDataActiveDeviceCounts();

                if (returnResult.IsError)
                {
                    _messageManager.ShowError(LocalizedStrings.GDataSettingsViewModel_LoadStatistics_Beim_Laden_der_Statistiken_ist_folgender_Fehler_aufgetreten_ + Environment.NewLine + returnResult.Message, beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Replacing the whole object raises PropertyChanged, so bindings on Statistics
                // pick up the new counts.
                Statistics = returnResult.Data;
            }
        }

    }
}
