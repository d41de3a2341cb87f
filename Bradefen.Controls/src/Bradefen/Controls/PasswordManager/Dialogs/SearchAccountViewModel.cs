/*
 * View model for the account search dialog: it holds the search text, runs the search through
 * whichever connector was injected, exposes the results and the selection, and closes the window
 * with true or false. Changing SearchText to non-blank text starts a search at once, and blank
 * text clears the results. A search runs through AutoCancelAsyncCommand with a token that is
 * checked before and after the connector call. Accounts passed in as already assigned are removed
 * from the results, and a single remaining hit is preselected.
 */
using DevExpress.Mvvm;
using System.Linq;
using Bradefen.Interfaces.Accounts;
using Bradefen.Data.WebServices.Accounts;
using System.Windows.Input;
using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using Bradefen.Controls.Common.Cancellation;
using System.Threading.Tasks;
using System.Threading;
using Bradefen.Core.Extensions;
using Bradefen.Host.RestRequests;
using Bradefen.Controls.Loading;
using Bradefen.Controls.Entities;
using Bradefen.Controls.TaskManager;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    public class SearchAccountViewModel : Entities.ViewModelBase, IViewModelWithLoading
    {
        private readonly IReportServerConnector _reportServerConnector;
        private readonly PasswordManager.Interfaces.IAccountSearchConnector _accountSearchConnector;
        /// <summary>
        /// May be null. When set, results whose I3D matches any of these accounts are left out.
        /// </summary>
        private readonly IList<AccountSearchItemDTO> _assignedAccounts;
        private string _searchText;

        public ICommand CancelCommand { get; }
        public ICommand AcceptCommand { get; }
        public ICommand SearchCommand { get; }
        public ICommand DeleteSearchTextCommand { get; }

        public ObservableCollection<AccountSearchItemDTO> Accounts { get; }
        public ObservableCollection<AccountSearchItemDTO> SelectedAccounts { get; }

        public bool IsEmbeddedWindow { get; }
        public SearchAccountMode SearchAccountMode { get; }

        public string SearchText
        {
            get => _searchText;
            set
            {
                // SetProperty returns false for an unchanged value, so setting the same text again
                // does not start another search.
                if (!SetProperty(ref _searchText, value))
                {
                    return;
                }

                if (!string.IsNullOrWhiteSpace(SearchText))
                {
                    // Every changed, non-blank value starts a search, so typing searches on each
                    // keystroke.
                    SearchCommand.Execute(null);
                    return;
                }

                Accounts.Clear();
            }
        }

        /// <summary>
        /// Explicit interface members are reachable only through IViewModelWithLoading, not through
        /// the view model's public surface.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading);
            set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value);
        }

        string IViewModelWithLoading.LoadingMessage
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage);
            set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value);
        }

        /// <summary>
        /// Shared constructor. It sets neither connector, so SearchAsync adds no results unless one
        /// of the public constructors supplies one.
        /// </summary>
        public SearchAccountViewModel(bool isEmbeddedWindow, SearchAccountMode searchAccountMode, IList<AccountSearchItemDTO> assignedAccounts)
        {
            IsEmbeddedWindow = isEmbeddedWindow;
            SearchAccountMode = searchAccountMode;
            _assignedAccounts = assignedAccounts;

            Accounts = new ObservableCollection<AccountSearchItemDTO>();
            SelectedAccounts = new ObservableCollection<AccountSearchItemDTO>();

            CancelCommand = new DelegateCommand(Cancel);
            AcceptCommand = new DelegateCommand(Accept);

            // Can only execute when the search text is not blank.
            SearchCommand = new AutoCancelAsyncCommand(SearchAsync, () => !string.IsNullOrWhiteSpace(SearchText));

            DeleteSearchTextCommand = new DelegateCommand(DeleteSearchText, () => !string.IsNullOrWhiteSpace(SearchText));
        }

        /// <summary>
        /// Report-server variant, always in Customer mode, not embedded and with no assigned
        /// accounts to exclude.
        /// </summary>
        public SearchAccountViewModel(IReportServerConnector reportServerConnector)
            : this(false, SearchAccountMode.Customer, null)
        {
            _reportServerConnector = reportServerConnector;
        }

        public SearchAccountViewModel(PasswordManager.Interfaces.IAccountSearchConnector accountSearchConnector, bool isEmbeddedWindow = false, SearchAccountMode searchAccountMode = SearchAccountMode.Customer, IList<AccountSearchItemDTO> assignedAccounts = null)
            : this(isEmbeddedWindow, searchAccountMode, assignedAccounts)
        {
            _accountSearchConnector = accountSearchConnector;
        }

        private void DeleteSearchText()
        {
            // The setter clears Accounts only when the value actually changes; the explicit Clear
            // also covers text that was already empty.
            SearchText = string.Empty;
            Accounts.Clear();
        }

        public async Task SearchAsync(CancellationToken token)
        {
            // The loading scope with the message "Lade" ends when the using block exits, including
            // after an exception or cancellation.
            using (this.Loading("Lade"))
            {
                // Starts as an empty response. If neither connector is set it stays that way, and
                // the Result check below then adds nothing.
                var accounts = new Host.Messages.Response<AccountSearchItemDTO>();

                token.ThrowIfCancellationRequested();

                if (_reportServerConnector != null)
                {
                    // Page 1 with int.MaxValue entries per page asks for all matches at once. This
                    // path also restricts the search to active contacts with a default address and
                    // a default address contact.
                    var source = await _reportServerConnector.SearchAccounts(new SearchAccountsThroughPagingRequest
                    {
                        EntriesPerPage = int.MaxValue,
                        Page = 1,
                        Filter = new AccountSearchFilter
                        {
                            AccountType = AccountType.Contact,
                            IsActive = true,
                            IsDefaultAddress = true,
                            IsDefaultAddressContact = true,
                            SearchText = SearchText,
                        },
                    });
                    var searchResult = source;
                    // Wraps the raw result in a success response so both branches share the
                    // handling below.
                    accounts = Host.Messages.Response<AccountSearchItemDTO>.AsSuccess(searchResult);
                }
                else if (_accountSearchConnector != null)
                {
                    accounts = await _accountSearchConnector.SearchAccounts(new SearchAccountsThroughPagingRequest
                    {
                        EntriesPerPage = int.MaxValue,
                        Page = 1,
                        Filter = new AccountSearchFilter { IsActive = true, IsDefaultAddress = true, SearchText = SearchText },
                    });
                }

                // Checked after the await, so a search cancelled during the request throws before
                // it touches Accounts.
                token.ThrowIfCancellationRequested();

                Accounts.Clear();

                if (accounts.Result?.Count > 0)
                {
                    var searchResult = accounts.Result;

                    if (_assignedAccounts != null)
                    {
                        // Applies one Where per assigned account, each removing results with that
                        // I3D. Results {1, 2, 3} with assigned {2} leave {1, 3}.
                        searchResult = _assignedAccounts.Aggregate(searchResult, (current, assignedAccount) => current.Where(account => account.I3D != assignedAccount.I3D).ToList());
                    }

                    Accounts.AddRange(searchResult);

                    // A single hit is preselected so the view's Enter handler, which needs a
                    // selection, can accept at once. Earlier entries in SelectedAccounts are not
                    // cleared here.
                    if (Accounts.Count == 1)
                    {
                        SelectedAccounts.Add(Accounts.First());
                    }
                }
            }
        }

        private void Cancel()
        {
            // CloseWindow comes from the base class; false marks the dialog as cancelled and
            // Accept passes true.
            CloseWindow(false);
        }

        private void Accept()
        {
            CloseWindow(true);
        }
    }
}
