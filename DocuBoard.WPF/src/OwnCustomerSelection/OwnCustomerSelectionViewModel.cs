/*
 * View model for choosing which customer record stands for the own company. Initialize must run
 * first to fill Customers from the customer service. SaveCommand stores the selected customer's
 * I3D as an app setting and then closes the screen with a true result.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Accounts;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Settings;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;


namespace DocuBoard.WPF.Views.OwnCustomerSelection
{
    public sealed class OwnCustomerSelectionViewModel : Screen
    {
        private readonly IAppSettingsService _appSettingsService;
        private readonly ICustomerService _customerService;

        public OwnCustomerSelectionViewModel(ICustomerService customerService, IAppSettingsService appSettingsService)
        {
            _customerService = customerService;
            _appSettingsService = appSettingsService;
            DisplayName = LocalizedStrings.OwnCustomerSelectionViewModel_OwnCustomerSelectionViewModel_EigenenKundenDefinieren;
            // AsyncCommand uses CanSave as its can-execute check, so saving needs a
            // SelectedCustomer.
            SaveCommand = new AsyncCommand(Save, CanSave);
        }

        public ICommand SaveCommand { get; }

        private ObservableCollection<AccountSearchItemDTO> _customers;
        public ObservableCollection<AccountSearchItemDTO> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        private AccountSearchItemDTO _selectedCustomer;
        public AccountSearchItemDTO SelectedCustomer
        {
            get => _selectedCustomer;
            set => Set(ref _selectedCustomer, value);
        }

        public async Task Initialize()
        {
            var filter = new AccountSearchFilter
            {
                IsDefaultAddress = true,
                IsDefaultAddressContact = true,
                AccountType = AccountType.Customer
            };
            // A single page of int.MaxValue entries requests all matching customers in one call
            // instead of paging through them.
            var request = new SearchAccountsThroughPagingRequest {EntriesPerPage = int.MaxValue, Page = 1, Filter = filter};
            var customers = await _customerService.SearchAccountsThroughPaging(request);
            if (customers.IsError)
            {
                // The format string receives a line break and the service's message, which are
                // placed into the localized error text.
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.OwnCustomerSelectionViewModel_Initialize_BeimLadenDerKundenIstEinFehlerAufgetreten01, Environment.NewLine, customers.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                // An empty collection still replaces Customers, so the bound list is empty rather
                // than null.
                Customers = new ObservableCollection<AccountSearchItemDTO>();
                return;
            }

            Customers = new ObservableCollection<AccountSearchItemDTO>(customers.Data.Result);
        }

        private bool CanSave() => SelectedCustomer != null;
        private async Task Save()
        {
            // The selected customer's I3D is written as the value of the app setting with I3D
            // 1655.
            await _appSettingsService.SaveAppSetting(new AppSettingDTO
            {Value = this.SelectedCustomer.I3D, I3D = 1655});
            await TryCloseAsync(true);
        }
    }
}
