/*
 * Lists the Bitdefender accounts and opens the dialog for creating a new one. DoInitialize runs
 * RefreshData, which fetches accounts through IBitdefenderService and copies each item into a
 * BitdefenderAccount in AccountsCollection for the view to bind to. InitCommands connects the add
 * and refresh commands to these methods. Save does nothing because the view has no state to
 * persist.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Bitdefender.Net.Contracts.Params.Accounts;
using Bitdefender.Net.Contracts.Responses.Models;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.WPF.Controls;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Company;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Models;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Action = System.Action;
using DelegateCommand = DevExpress.Mvvm.DelegateCommand;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    public class BDAccountViewModel : RiverViewModel, IRefreshCommandHolder
    {
        private readonly IWindowManager _windowManager;
        private readonly IBitdefenderService _bitdefender;
        private BitdefenderAccount _selectedAccount;

        public ICommand AddAccountCommand { get; set; }

        public ICommand RefreshDataCommand { get; set; }

        public ObservableCollection<BitdefenderAccount> AccountsCollection { get; set; }

        public BitdefenderAccount SelectedAccount
        {
            get => _selectedAccount;
            set => Set(ref _selectedAccount, value);
        }

        public BDAccountViewModel(IMessageManager messages, IWindowManager windowManager, IBitdefenderService bitdefender)
            : base(messages)
        {
            _windowManager = windowManager;
            _bitdefender = bitdefender;
            AccountsCollection = new ObservableCollection<BitdefenderAccount>();
        }

        public override void InitCommands()
        {
            base.InitCommands();

            AddAccountCommand = new DelegateCommand(OpenAccountCreationWindow);
            RefreshDataCommand = new AsyncCommand(RefreshData);
        }

        /// <summary>
        /// Clears the collection before awaiting the request, so the list stays empty if the call
        /// throws. Each response item becomes one BitdefenderAccount, with the role enum turned
        /// into text.
        /// </summary>
        public async Task RefreshData()
        {
            AccountsCollection.Clear();
            var accountsListResponse = await _bitdefender.Accounts.GetAccountsList(new GetAccountsListParams());

            foreach (var listItem in accountsListResponse.Result.Items)
            {
                var account = new BitdefenderAccount
                {
                    FullName = listItem.Profile.FullName,
                    Email = listItem.Email,
                    Role = listItem.Role.ToString(),
                    CompanyName = listItem.CompanyName,
                    CompanyId = listItem.CompanyId,
                };
                AccountsCollection.Add(account);
            }
        }

        /// <summary>
        /// Initialization of the creation view model is started but not awaited, so the dialog can
        /// open while it is still loading. The dialog call itself is not awaited, so the list is
        /// not refreshed when the dialog closes.
        /// </summary>
        private void OpenAccountCreationWindow()
        {
            var viewModel = IoC.Get<BDCreateAccountViewModel>();
            viewModel.Initialize().Forget();

            var windowSettings = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(850, 680, 850, 680);

            _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);
        }

        protected override async Task DoInitialize()
        {
            await RefreshData();
        }

        /// <summary>
        /// Nothing to persist: the account list is only read from the service.
        /// </summary>
        protected override Task Save()
        {
            return Task.CompletedTask;
        }
    }
}
