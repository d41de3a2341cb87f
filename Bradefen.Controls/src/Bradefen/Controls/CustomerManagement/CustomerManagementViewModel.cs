/*
 * Finds, edits, creates and deletes a customer account through the password-manager connector.
 * Picking an entry in the embedded search view model loads that account by its I3D, and each
 * assignment to Account re-derives AccountCustomer from it. Save and delete report a non-SUCCESS
 * result in a message box. On success, save replaces Account with the returned data, and delete
 * clears both the search text and Account.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Interfaces.Accounts;
using Bradefen.Controls.Loading;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.PasswordManager.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using Bradefen.Data.WebServices.Accounts;

namespace Bradefen.Controls.CustomerManagement
{
	public class CustomerManagementViewModel : BindableBase, IViewModelWithLoading
	{
		private readonly IPasswordManagerConnector _passwordManagerConnector;
		public ICommand SaveCommand { get; }
		public ICommand RemoveCustomerCommand { get; }
		public ICommand NewCustomerCommand { get; }
		private AccountDTO _account;
		public AccountDTO Account
		{
			get => _account;
			set
			{
				SetProperty(ref _account, value, nameof(Account));
				// Runs on every Account assignment, so a null account, or one without a
				// Customer-kind entry, leaves AccountCustomer null.
				AccountCustomer = Account?.AccountTypes.FirstOrDefault(accountTypeToAccountDTO => accountTypeToAccountDTO.AccountType.Kind == AccountTypeKind.Customer)?.CustomerData;
			}
		}
		private AccountCustomerDTO _accountCustomer;
		public AccountCustomerDTO AccountCustomer
		{
			get => _accountCustomer;
			set => SetProperty(ref _accountCustomer, value, nameof(AccountCustomer));
		}

		private SearchAccountViewModel _searchAccountViewModel;
		public SearchAccountViewModel SearchAccountViewModel
		{
			get => _searchAccountViewModel;
			set => SetProperty(ref _searchAccountViewModel, value, nameof(SearchAccountViewModel));
		}
		private AccountSearchItemDTO _accountSearchItem;
		public AccountSearchItemDTO AccountSearchItem
		{
			get => _accountSearchItem;
			set => SetProperty(ref _accountSearchItem, value, nameof(AccountSearchItem));
		}

		public CustomerManagementViewModel(IPasswordManagerConnector passwordManagerConnector)
		{
			_passwordManagerConnector = passwordManagerConnector;
			RemoveCustomerCommand = new AsyncCommand(RemoveCustomerAsync);
			SaveCommand = new AsyncCommand(SaveAsync);
			NewCustomerCommand = new AsyncCommand(NewCustomerAsync);
			SearchAccountViewModel = new SearchAccountViewModel(passwordManagerConnector, true, SearchAccountMode.Customer, null);
			// Any selection change re-reads the first selected item; an empty selection sets
			// AccountSearchItem to null, skips the load and leaves Account unchanged.
			SearchAccountViewModel.SelectedAccounts.CollectionChanged += (sender, notifyCollectionChangedEventArgs) =>
			{
				AccountSearchItem = SearchAccountViewModel.SelectedAccounts.FirstOrDefault();
				// The load is not awaited, so the handler returns before Account is replaced.
				if (AccountSearchItem !=null) LoadAccountAsync();
			};
		}
		private async Task LoadAccountAsync() 
		{
			// Looks the account up by the selected item's I3D as a Customer-kind old reference.
			var account = await _passwordManagerConnector.GetAccountAsync(new AccountFilter
			{
				MixMode =true,
				OldReference = new AccountFilterOldReference { I3D = AccountSearchItem.I3D, Kind = AccountTypeKind.Customer }
			});

			Account = account.Data;

		}
		private async Task SaveAsync()
		{
			using (this.Loading("Kunde wird gespeichert"))
			{
				var result = await _passwordManagerConnector.SaveAccountAsync(Account, true, false);
				if (result.Status != Bradefen.Interfaces.BL.ResultStatus.SUCCESS)
				{
					DXMessageBox.Show(result.Message, "Fehler beim Speichern");
				}
				else
				{
					// Assigning the saved copy also refreshes AccountCustomer through the Account
					// setter.
					Account = result.Data;
				}
			}
		}
		private async Task RemoveCustomerAsync()
		{
			if (Account == null) return;
			using (this.Loading("Kunde wird gelöscht"))
			{
				// Account is non-null here; with nothing loaded the command returns before any
				// call is made.
				var result = await _passwordManagerConnector.DeleteAccountAsync(Account.I3D, true);
				if (result.Status != Bradefen.Interfaces.BL.ResultStatus.SUCCESS)
				{
					DXMessageBox.Show(result.Message, "Fehler beim Löschen");
				}
				else
				{
					// Clearing the search text together with Account leaves no stale selection
					// pointing at the deleted customer.
					SearchAccountViewModel.SearchText = null;
					Account = null;
				}
			}
		}
		private async Task NewCustomerAsync()
		{
			SearchAccountViewModel.SearchText = null;
			// The result's Data becomes Account, so AccountCustomer is derived from the new
			// account's Customer entry.
			var account = await _passwordManagerConnector.CreateNewAccountAsync(null, AccountTypeKind.Customer, true);
			Account = account.Data;
		}

		/// <summary>
		/// Both loading members are kept in BindableBase's property storage, keyed by the
		/// expression, so setting them raises change notification without a backing field.
		/// </summary>
		bool IViewModelWithLoading.IsLoading { get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading); set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value); }
		string IViewModelWithLoading.LoadingMessage { get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage); set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value); }
	}
}
