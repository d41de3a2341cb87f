/*
 * Edits the web accounts of one customer account, together with their web rights, in a
 * Caliburn.Micro screen. Initialize loads all rights, categories and web accounts from the web
 * account service. It builds a two-level rights tree of categories and rights, keeps only the
 * accounts linked to the given account, and selects the first one. Selecting an account clears the
 * tree and checks the rights that account holds. Save validates the input, collects the checked
 * leaf rights, sets the password and sends the account to the service. Two DisposableFlag
 * properties stop Save and SaveForSwitchWebAccount from running again while they are already
 * running, and closing asks about unsaved changes first.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Core.Mvvm;
using Bradefen.Core.Utils;
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Administration.Customer.WebAccounts.BradefenWebAccountView
{
    public sealed class WebAccountViewModel: Screen
    {
        #region Members
        /// <summary>
        /// Root nodes are categories and their Children are single rights; Save reads only the
        /// children, so a category's own checkbox is never stored.
        /// </summary>
        private BradefenObservableCollection<WebRightsTreeViewModel> _webRightsTree;
        private BradefenObservableCollection<WebAccountItemViewModel> _webAccounts;
        private WebAccountItemViewModel _selectedWebAccount;
        /// <summary>
        /// Account, default address and contact are set by Initialize and handed to every item view
        /// model created afterwards.
        /// </summary>
        private AccountDTO _account;
        private AccountAddressDTO _accountAddress;
        private readonly IMessageManager _messageManager;
        private readonly IWebAccountService _webAccountService;
        private readonly IAccountService _accountService;
        private readonly IBradefenTicketService _bradefenTicketService;
        private readonly IAssetManagementServerService _serverService;
        private AccountAddressContactDTO _accountAddressContact;

        #endregion

        #region Properties

        /// <summary>
        /// Raised only by ShowInactiveCommand; this class attaches no handler itself.
        /// </summary>
        public event EventHandler ShowInactiveEvent;

        public BradefenObservableCollection<WebRightsTreeViewModel> WebRightsTree
        {
            get { return _webRightsTree; }
            set { Set(ref _webRightsTree, value); }
        }
        public BradefenObservableCollection<WebAccountItemViewModel> WebAccounts
        {
            get { return _webAccounts; }
            set { Set(ref _webAccounts, value); }
        }
        public WebAccountItemViewModel SelectedWebAccount
        {
            get { return _selectedWebAccount; }
            set
            {
                // Set returns true only when the value really changes, so choosing the already
                // selected item does not rebuild the tree's checkmarks.
                if(Set(ref _selectedWebAccount, value))
                {
                    SelectedWebAccountChanged();
                }
            }
        }        
        /// <summary>
        /// While this flag is set, SaveForSwitchWebAccount returns false at once.
        /// </summary>
        public DisposableFlag SwitchWebAccount { get; set; }
        /// <summary>
        /// While this flag is set, a further Save call returns false without doing anything.
        /// </summary>
        public DisposableFlag Saving { get; set; }
        public DelegateCommand NewWebAccountCommand { get; }
        public AsyncCommand SaveCommand { get; }
        public AsyncCommand DeleteCommand { get; }
        public DelegateCommand GeneratePasswordCommand { get; }
        public DelegateCommand CloseCommand { get; }
        public DelegateCommand ShowInactiveCommand { get; }

        public double MinHeight => 720;

        public double MinWidth => 1280;
        #endregion

        public WebAccountViewModel(IMessageManager messageManager, IWebAccountService webAccountService, IAccountService accountService, IBradefenTicketService bradefenTicketService, IAssetManagementServerService serverService)
        {
            _messageManager = messageManager;
            _webAccountService = webAccountService;
            _accountService = accountService;
            _bradefenTicketService = bradefenTicketService;
            _serverService = serverService;

            NewWebAccountCommand = new DelegateCommand(DoNewWebAccount);
            // Save, Delete and GeneratePassword are enabled only while an account is selected.
            SaveCommand = new AsyncCommand(Save, CanSave);
            DeleteCommand = new AsyncCommand(DeleteWebAccount, CanDelete);
            GeneratePasswordCommand = new DelegateCommand(DoGeneratePassword, CanGeneratePassword);
            CloseCommand = new DelegateCommand(Abort);
            // ShowInactive is disabled while the selected account has unsaved changes.
            ShowInactiveCommand = new DelegateCommand(ShowInactive, CanShowInactive);

            WebRightsTree = new BradefenObservableCollection<WebRightsTreeViewModel>();
            WebAccounts = new BradefenObservableCollection<WebAccountItemViewModel>();
            SwitchWebAccount = new DisposableFlag();
            Saving = new DisposableFlag();
            DisplayName = LocalizedStrings.WebAccountViewModel_WebAccountViewModel_Webzugang;
        }

        #region Methods

        /// <summary>
        /// Creates a new view instance on every call.
        /// </summary>
        public System.Windows.Controls.ContentControl GetDialogControl()
        {
            return new WebAccountView();
        }
        private bool CanSave()
        {
            return SelectedWebAccount != null;
        }
        private bool CanDelete()
        {
            return SelectedWebAccount != null;
        }

        /// <summary>
        /// Returns true only when the account was stored. It returns false after a failed check, a
        /// failed service call, or when a save is already running. Exceptions are logged and
        /// rethrown.
        /// </summary>
        public async Task<bool> Save()
        {
            if(Saving)
            {
                return false;
            }
            using(Saving.SetFlag())
            {
                try
                {
                    #region Checks
                    // string.Equals treats two null values as equal and a null and an empty string
                    // as different.
                    if(!string.Equals(SelectedWebAccount.Password, SelectedWebAccount.RepeatPassword))
                    {
                        _messageManager.ShowError(LocalizedStrings.WebAccountViewModel_Save_Die_eingegebenen_Passwörter_stimmen_nicht_überein_, LocalizedStrings.WebAccountViewModel_Save_Passwörter_stimmen_nicht, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // Example: a five-letter username such as "admin" is rejected here.
                    if(SelectedWebAccount.Username.Length < 6)
                    {
                        _messageManager.ShowError(LocalizedStrings.WebAccountViewModel_Save_Der_Benutzername_muss_min_6_Zeichen_lang_sein, LocalizedStrings.WebAccountViewModel_Save_Benutzername_ist_zu_kurz, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // An empty password passes this check, so a stored account can be saved while
                    // keeping its password; a new account is checked again below.
                    if((SelectedWebAccount.Password.Length > 0) && (SelectedWebAccount.Password.Length < 8))
                    {
                        _messageManager.ShowError(LocalizedStrings.WebAccountViewModel_Save_Das_Passwort_muss_min_8_Zeichen_lang_sein, LocalizedStrings.WebAccountViewModel_Save_Das_Passwort_ist_zu_kurz, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    #endregion
                    // Only leaf rights that are checked are collected, in the order of the tree.
                    var rights = WebRightsTree.SelectMany(f => f.Children).Where(s => s.IsChecked).Select(t => t.Right).ToList();
                    #region Passwort eintragen
                    // I3D 0 marks an account that has not been stored yet.
                    if(SelectedWebAccount.WebAccount.I3D == 0)
                    {
                        DocuBoardLogging.DocuBoardUiLogger.Debug($"Webaccount 0");
                        // A new account needs a password of at least 8 characters, so here an
                        // empty password is rejected too.
                        if (SelectedWebAccount.Password.Length < 8)
                        {
                            _messageManager.ShowError(LocalizedStrings.WebAccountViewModel_Save_Das_Passwort_muss_min_8_Zeichen_lang_sein, LocalizedStrings.WebAccountViewModel_Save_Das_Passwort_ist_zu_kurz, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                        SelectedWebAccount.WebAccount.Password = SelectedWebAccount.Password;
                        SelectedWebAccount.WebAccount.WebRights = rights;
                    }
                    else
                    {
                        DocuBoardLogging.DocuBoardUiLogger.Debug(("Webaccount nicht 0", SelectedWebAccount.WebAccount.I3D));
                        // For a stored account the entity carries no password. A non-blank new
                        // password is sent first through a separate request, and if that fails the
                        // account itself is not saved.
                        SelectedWebAccount.WebAccount.Password = string.Empty;
                        SelectedWebAccount.WebAccount.WebRights = rights;

                        if(!string.IsNullOrWhiteSpace(SelectedWebAccount.Password))
                        {
                            var resultPW = await _webAccountService.UpdateWebAccountPassword(new TaldaLia.Bradefen.WebServices.RestRequests.WebAccountPasswordRequest { Password = SelectedWebAccount.Password, WebAccountI3D = SelectedWebAccount.WebAccount.I3D });

                            if (!resultPW.IsSuccess)
                            {
                                _messageManager.ShowError(resultPW.Message, LocalizedStrings.WebAccountViewModel_Save_Das_Passwort_konnte_nicht_geändert_werden, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                    }
                    #endregion
                    // Called after the password and rights have been set on WebAccount and before
                    // the entity is sent.
                    SelectedWebAccount.SaveToModel();
                    var saveResult = await _webAccountService.SaveWebAccount(SelectedWebAccount.WebAccount);
                    if (!saveResult.IsSuccess)
                    {
                        DocuBoardLogging.DocuBoardUiLogger.Debug(("Webaccount speichern fehlgeschlagen", saveResult.Message));
                        _messageManager.ShowError(saveResult.Message, LocalizedStrings.WebAccountViewModel_Save_Der_Webaccount_konnte_nicht_gespeichert_werden, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // Data holds the id returned by the service; when it is null, I3D becomes 0
                    // and the item counts as new again.
                    SelectedWebAccount.WebAccount.I3D = saveResult.Data ?? default(int);
                    
                    // Reloads the item from the saved entity so that it reflects what was stored.
                    SelectedWebAccount.LoadFromModel();

                    return true;
                }
                catch(Exception ex)
                {
                    DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.WebAccountViewModel_Save_Beim_Speichern_des_Webaccounts_ist_ein_Fehler_aufgetrete + System.Environment.NewLine +
                                                             LocalizedStrings.Shared_Error + ex.GetFullMessage(), ex);
                    // The exception is rethrown after logging; leaving the using block still
                    // releases the Saving flag.
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks whether to save the selected account before switching to another one. It returns
        /// true when the switch may go on and false for Cancel, a failed save, no selection, or a
        /// call that is already running.
        /// </summary>
        public async Task<bool> SaveForSwitchWebAccount()
        {
            if(SwitchWebAccount)
            {
                return false;
            }
            using(SwitchWebAccount.SetFlag())
            {
                if(SelectedWebAccount == null)
                {
                    return false;
                }

                // Cancel stops the switch and leaves the current account unchanged.
                var result = _messageManager.Show(LocalizedStrings.WebAccountView_SaveForSwitchWebAccount_Der_Webaccount_wurde_verändert, LocalizedStrings.WebAccountView_SaveForSwitchWebAccount_Änderungen_speichern_, MessageBoxButton.YesNo, MessageBoxImage.Information);
                if(result == MessageBoxResult.Cancel)
                {
                    return false;
                }

                // No discards the changes. An unsaved new entry is removed from the list,
                // and a stored one is reloaded from its model.
                if(result == MessageBoxResult.No)
                {
                    // A new entry that was never saved has nothing to reload, so it is dropped.
                    // Setting the selection to null leaves the rights tree as it is, because
                    // SelectedWebAccountChanged returns early on null.
                    if(SelectedWebAccount.WebAccount.I3D == 0)
                    {
                        WebAccounts.Remove(SelectedWebAccount);
                        SelectedWebAccount = null;
                        return true;
                    }

                    SelectedWebAccount.LoadFromModel();
                    return true;
                }

                // Yes saves the changes.
                return await Save();
            }
        }

        /// <summary>
        /// Accept has an empty body.
        /// </summary>
        public void Accept()
        {

        }
        /// <summary>
        /// With unsaved changes, Yes closes only after a successful Save, No closes and discards
        /// the changes, and Cancel keeps the screen open. Without changes, the screen closes at
        /// once.
        /// </summary>
        public async void Abort()
        {
            if(SelectedWebAccount != null && SelectedWebAccount.HasChanges)
            {
                var result = _messageManager.ShowError(LocalizedStrings.WebAccountView_SaveForSwitchWebAccount_Der_Webaccount_wurde_verändert, LocalizedStrings.WebAccountView_SaveForSwitchWebAccount_Änderungen_speichern_, MessageBoxButton.YesNo, MessageBoxImage.Information);
                if(result == MessageBoxResult.Yes)
                {
                    if(!await Save())
                    {
                        return;
                    }
                }
                else if(result == MessageBoxResult.Cancel)
                {
                    return;
                }
            }
            // Closes the screen through Caliburn with a false dialog result.
            await this.TryCloseAsync(false);
        }
        private void DoNewWebAccount()
        {
            // A fresh DTO with an empty rights list and I3D 0, so Save treats it as a new account
            // and requires a password.
            var model = new WebAccountItemViewModel(new WebAccountDTO { WebRights = new List<WebRightsDTO>() }, _account, _accountAddress, _accountAddressContact);
            WebAccounts.Add(model);
            SelectedWebAccount = model;
            // IsActive is set after the selection, so the new entry starts out active.
            SelectedWebAccount.IsActive = true;
        }
        private void SelectedWebAccountChanged()
        {
            if(SelectedWebAccount?.WebAccount == null)
            {
                return;
            }
            // Setting true before false forces a real change on every root. The false then passes
            // down to all children. Example: a root that is false with one child that is true
            // becomes true, which sets all children true, and then false, which clears them all.
            foreach(var webRightsModel in _webRightsTree)
            {
                webRightsModel.IsChecked = true;
                webRightsModel.IsChecked = false;
            }

            var rights = SelectedWebAccount.WebAccount.WebRights;
            var children = _webRightsTree.SelectMany(f => f.Children).ToList();
            foreach(var webrights in rights.EmptyIfNull())
            {
                // Rights are matched to leaves by I3D; a right with no matching leaf in the tree
                // is ignored.
                var child = children.FirstOrDefault(f => f.Right?.I3D == webrights.I3D);
                if(child != null)
                {
                    child.IsChecked = true;
                }
            }
            // Categories are the roots without a Right. A category is checked when none of its
            // children is unchecked. Example: with three children all checked, the root becomes
            // true. A category with no children is checked as well.
            var kategorien = _webRightsTree.Where(f => f.Right == null);
            foreach(WebRightsTreeViewModel webRightsTree in kategorien)
            {
                if(!webRightsTree.Children.Any(f => f.IsChecked == false))
                {
                    webRightsTree.IsChecked = true;
                }
            }
        }
        /// <summary>
        /// Stores the account context and loads rights, categories and accounts one after another.
        /// It then fills the tree and the list and selects the first account, or null when there is
        /// none. It returns this so the call can be chained.
        /// </summary>
        public async Task<WebAccountViewModel> Initialize(AccountDTO account, AccountAddressContactDTO addressContact)
        {
            _account = account;
            // The first address marked IsDefault, or null when the account has none.
            _accountAddress = account.Addresses.FirstOrDefault(x => x.IsDefault);
            _accountAddressContact = addressContact;
            var rights = await _webAccountService.GetAllWebRights();

            var categories = await _webAccountService.GetAllWebRightCategoriesAsync();
            var webAccountResult = await _webAccountService.GetAllWebAccounts();
            
            FillWebRights(rights.Data, categories.Data);
            FillWebAccounts(webAccountResult.Data);
            SelectedWebAccount = WebAccounts.FirstOrDefault();

            return this;
        }

        /// <summary>
        /// Asks for confirmation before deleting. On a service error the list is left as it is. On
        /// success the account is removed and the first remaining one is selected, or null when the
        /// list is empty.
        /// </summary>
        public async Task DeleteWebAccount()
        {
            var delete = _messageManager.Show(LocalizedStrings.WebAccountViewModel_DeleteWebAccount_Wollen_Sie_diesen_Web_Account_wirklich_löschen_, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if(delete != MessageBoxResult.Yes)
            {
                return;
            }
            var result = await _webAccountService.DeleteWebAccount(SelectedWebAccount.WebAccount.I3D);
            if(result.IsError)
            {
                _messageManager.ShowError(result.Message, LocalizedStrings.WebAccountViewModel_DeleteWebAccount_Webaccount_konnte_nicht_gelöscht_werden, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            WebAccounts.Remove(SelectedWebAccount);
            SelectedWebAccount = WebAccounts.FirstOrDefault();
        }


        /// <summary>
        /// Starts with the current contact. It then adds one new AccountAddressContactDTO for each
        /// old contact, carrying the old contact's I3D as OldReferenceI3D along with the names.
        /// Example: two old contacts give three entries.
        /// </summary>
        private List<AccountAddressContactDTO> FillContacts(List<AddressContactDTO> oldContacts)
        {
            var contacts = new List<AccountAddressContactDTO>
            {
                _accountAddressContact
            };

            if (oldContacts.EmptyIfNull().Any())
            {
                contacts.AddRange(oldContacts.Select(x => new AccountAddressContactDTO() { OldReferenceI3D = x.I3D, Firstname = x.Firstname, Lastname = x.Lastname }));
            }

            return contacts;
        }

        private bool CanGeneratePassword()
        {
            return SelectedWebAccount != null;
        }
        private void DoGeneratePassword()
        {
            // The "N" format gives 32 hexadecimal digits without hyphens, which passes the
            // 8-character minimum. Writing the same value to both fields also passes the match
            // check in Save.
            var newPw = Guid.NewGuid().ToString("N");
            SelectedWebAccount.Password = newPw;
            SelectedWebAccount.RepeatPassword = newPw;
        }

        private bool CanShowInactive()
        {
            if (SelectedWebAccount != null && SelectedWebAccount.HasChanges)
            {
                return false;
            }
            return true;
        }

        private void ShowInactive()
        {
            ShowInactiveEvent?.Invoke(this, EventArgs.Empty);
        }
        private void FillWebRights(List<WebRightsDTO> rights, List<WebRightsCategoriesDTO> categories)
        {
            foreach (WebRightsCategoriesDTO webRightsCategoriesDto in categories)
            {
                // Rights are grouped by their category's I3D; a right whose category is not in the
                // list does not appear in the tree.
                var groupedRights = rights.Where(f => f.WebRightsCategories.I3D == webRightsCategoriesDto.I3D).ToList();

                WebRightsTree.Add(new WebRightsTreeViewModel(groupedRights, webRightsCategoriesDto));
            }
        }
        private void FillWebAccounts(IList<WebAccountDTO> webAccounts)
        {
            // An account belongs to the customer when its AccountI3D or its CustomerI3D equals the
            // account's I3D. A field that is 0 never counts as a match.
            var customerWebAccounts = webAccounts.Where(f => (f.AccountI3D != 0 && f.AccountI3D == _account.I3D) || (f.CustomerI3D != 0 && f.CustomerI3D == _account.I3D)).ToList();
            foreach(WebAccountDTO webAccount in customerWebAccounts)
            {
                WebAccounts.Add(new WebAccountItemViewModel(webAccount, _account, _accountAddress, _accountAddressContact));
            }
        }
        #endregion
    }
}
