/*
 * Lets a user pick an active template checklist from a tree of active management categories,
 * optionally narrowed to one customer account. Initialize fetches categories and checklists once
 * through the connector into Categories and Checklists. SetFilter rebuilds ChecklistItems from
 * those cached lists whenever the account changes, so switching accounts makes no further service
 * calls. CreateCategoryTree recurses from each root category, placing subcategories before the
 * checklists filed under each one. Accept is enabled only while a checklist node is selected, and
 * GetSelectedChecklist returns that node's checklist.
 */
using Bradefen.Common;
using Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels;
using Bradefen.Controls.Checklist.Interfaces;
using Bradefen.Controls.Entities;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.ItPlaner;
using Bradefen.Interfaces.SelfCare;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Bradefen.Controls.Checklist.BradefenChecklist.ChecklistSearch
{
    /// <summary>
    /// ViewModel for the checklist search window
    /// </summary>
    public class ChecklistSearchViewModel : Bradefen.Controls.Entities.ViewModelBase
    {
        /// <summary>
        /// The connector is also handed to the account search view model that SearchAccount
        /// creates.
        /// </summary>
        public readonly IChecklistConnector _connector;
        public readonly IChecklistConnectorDialogs _checklistConnectorDialogs;
        public readonly IMessageBoxDialog _messageBoxDialog;

        /// <summary><inheritdoc cref="ChecklistItems"/></summary>
        private BradefenObservableCollection<ChecklistBaseTreeItem> _checklistItems;
        /// <summary><inheritdoc cref="SelectedChecklistItem"/></summary>
        private ChecklistBaseTreeItem _selectedChecklistItem;
        /// <summary><inheritdoc cref="AccountItem"/></summary>
        private AccountSearchItemDTO _accountItem;
        /// <summary><inheritdoc cref="Categories"/></summary>
        private BradefenObservableCollection<ChecklistBaseTreeItem> _categories;
        /// <summary><inheritdoc cref="Checklists"/></summary>
        private BradefenObservableCollection<BradefenChecklistDTO> _checklists;
        /// <summary><inheritdoc cref="ShowButtons"/></summary>
        private bool _showButtons;

        /// <summary>
        /// Gets or sets the categories
        /// </summary>
        public BradefenObservableCollection<ChecklistBaseTreeItem> Categories
        {
            get => _categories;
            set => SetProperty(ref _categories, value);
        }

        /// <summary>
        /// Gets or sets the checklists
        /// </summary>
        public BradefenObservableCollection<BradefenChecklistDTO> Checklists
        {
            get => _checklists;
            set => SetProperty(ref _checklists, value);
        }

        /// <summary>
        /// Gets the checklist items
        /// </summary>
        public BradefenObservableCollection<ChecklistBaseTreeItem> ChecklistItems
        {
            get => _checklistItems;
            set => SetProperty(ref _checklistItems, value);
        }

        /// <summary>
        /// Gets or sets the selected checklist item
        /// </summary>
        public ChecklistBaseTreeItem SelectedChecklistItem
        {
            get => _selectedChecklistItem;
            set => SetProperty(ref _selectedChecklistItem, value);
        }

        /// <summary>
        /// Gets or sets the account item
        /// </summary>
        public AccountSearchItemDTO AccountItem
        {
            get => _accountItem;
            set => SetProperty(ref _accountItem, value);
        }

        /// <summary>
        /// Gets or sets whether to show buttons
        /// </summary>
        public bool ShowButtons
        {
            get => _showButtons;
            set => SetProperty(ref _showButtons, value);
        }

        /// <summary>
        /// Gets the accept command
        /// </summary>
        public ICommand AcceptCommand { get; }

        /// <summary>
        /// Gets the cancel command
        /// </summary>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Gets the select account command
        /// </summary>
        public ICommand SelectAccountCommand { get; }

        /// <summary>
        /// Gets the remove select account command
        /// </summary>
        public ICommand RemoveSelectAccountCommand { get; }

        /// <summary>
        /// Creates a new ViewModel of type <see cref="ChecklistSearchViewModel"/>
        /// </summary>
        /// <param name="connector">Connector</param>
        /// <param name="checklistConnectorDialogs">Checklist connector dialogs</param>
        /// <param name="messageBoxDialog">Message box dialog</param>
        public ChecklistSearchViewModel(IChecklistConnector connector, IChecklistConnectorDialogs checklistConnectorDialogs, IMessageBoxDialog messageBoxDialog)
        {
            this._connector = connector;
            this._checklistConnectorDialogs = checklistConnectorDialogs;
            this._messageBoxDialog = messageBoxDialog;

            // CanAccept decides whether Accept can run, so its enabled state follows
            // SelectedChecklistItem.
            AcceptCommand = new DelegateCommand(Accept, CanAccept);
            CancelCommand = new DelegateCommand(Cancel);
            SelectAccountCommand = new DelegateCommand(SearchAccount);
            RemoveSelectAccountCommand = new DelegateCommand(RemoveAccount);

            // These instances are filled in place by Initialize and SetFilter rather than
            // replaced.
            Categories = new BradefenObservableCollection<ChecklistBaseTreeItem>();
            Checklists = new BradefenObservableCollection<BradefenChecklistDTO>();
            ChecklistItems = new BradefenObservableCollection<ChecklistBaseTreeItem>();

            // Initialize turns this off when it is given an account.
            ShowButtons = true;
        }

        /// <summary>
        /// Initializes the ViewModel
        /// </summary>
        /// <param name="account">Selected account</param>
        public async Task Initialize(AccountSearchItemDTO account = null)
        {
            // With a preset account the buttons are hidden, but AccountItem is still set below and
            // filters the tree.
            if (account != null)
            {
                ShowButtons = false;
            }

            AccountItem = account;

            // The two loads are awaited one after the other; categories are limited to active
            // management ones.
            var categories = await _connector.GetChecklistVirtualObjectCategories(new RBChecklistVirtualObjectCategoryFilter()
            {
                CategoryKind = CategoryKind.Management,
                Status = StatusType.Active
            });
            // Only active templates are requested, without checks or logs, since the tree needs
            // just captions, categories and customer mappings.
            var checklists = await _connector.GetChecklistsByFilter(new BradefenChecklistFilter()
            {
                IsActive = true,
                IsTemplate = true,
                WithoutChecks = true,
                WithoutLogs = true
            });

            // A failed load is reported but not fatal: execution continues to the AddRange calls
            // below, where the null-conditional avoids dereferencing a null Result.
            if(categories.Status != Host.Messages.StatusCode.Success)
            {
                _messageBoxDialog.ShowMessageBox("Fehler beim Kategorien laden", $"Folgender Fehler ist beim Laden der Kategorien aufgetreten:\n{categories.Message}", MessageBoxButton.OK);
            }
            if(checklists.Status != Host.Messages.StatusCode.Success)
            {
                _messageBoxDialog.ShowMessageBox("Fehler beim Checklisten laden", $"Folgender Fehler ist beim Laden der Checklisten aufgetreten:\n{checklists.Message}", MessageBoxButton.OK);
            }

            // SetFilter casts every entry of Categories to ChecklistCategoryTreeItem, so this
            // collection must hold only that type.
            Categories.AddRange(categories.Result?.Select(x => new ChecklistCategoryTreeItem(x)).OrderBy(x => x.Name).ToList());
            Checklists.AddRange(checklists.Result?.OrderBy(x => x.Caption).ToList());

            // Builds the first tree, filtered by the account passed in, if any.
            SetFilter();
        }

        /// <summary>
        /// Gets the selected checklist
        /// </summary>
        /// <returns>Selected checklist</returns>
        public BradefenChecklistDTO GetSelectedChecklist()
        {
            // Yields null when nothing is selected or when the selection is a category node.
            return (SelectedChecklistItem as ChecklistTreeItem)?.Checklist;
        }

        /// <summary>
        /// Performs an account search
        /// </summary>
        public void SearchAccount()
        {
            var searchAccountViewModel = new SearchAccountViewModel(_connector);
            var result = _checklistConnectorDialogs.ShowSearchAccountView(searchAccountViewModel);
            // Only an explicit false result aborts; any other result goes on to read the dialog's
            // selection.
            if (result == false)
            {
                return;
            }

            // Only the first selected account is used; the null check covers a null entry.
            var account = searchAccountViewModel.SelectedAccounts.First();
            if (account != null)
            {
                AccountItem = account;

                // Rebuilds the tree so only checklists valid for the new account are shown.
                SetFilter();
            }
        }

        /// <summary>
        /// Removes the selected account
        /// </summary>
        public void RemoveAccount()
        {
            // With no account, only checklists of option NoCustomer remain in the tree.
            AccountItem = null;

            SetFilter();
        }

        /// <summary>
        /// Sets the filter for the tree load
        /// </summary>
        public void SetFilter()
        {
            // Clearing the tree and the selection together keeps a node from the previous tree
            // from staying selected and being accepted.
            ChecklistItems.Clear();

            SelectedChecklistItem = null;

            // Roots are categories with no ParentI3D; the cast throws if Categories holds any
            // other item type.
            ChecklistItems.AddRange(Categories.Where(x => ((ChecklistCategoryTreeItem)x).Category.ParentI3D == null).OrderBy(x => x.Name).ToList());

            var checklists = new List<BradefenChecklistDTO>();

            // Checklists of any other option, including ExplicitCustomer, stay hidden until an
            // account is chosen.
            if (AccountItem == null)
            {
                checklists.AddRange(Checklists.Where(x => x.CustomerSearchOption == CustomerSearchOption.NoCustomer).OrderBy(x => x.Caption));
            }
            else
            {
                // For account I3D 7, a NoCustomer checklist stays unless it has an Exclude mapping
                // for customer 7.
                checklists.AddRange(Checklists.Where(x => x.CustomerSearchOption == CustomerSearchOption.NoCustomer && !x.CustomerMappings.Any(f => f.CustomerI3D == AccountItem.I3D && f.RuleType == MappingRuleType.Exclude)).OrderBy(x => x.Caption));
                // An ExplicitCustomer checklist appears only with an Include mapping for the
                // account, e.g. customer 7 with RuleType Include; other options are never shown.
                checklists.AddRange(Checklists.Where(x => x.CustomerSearchOption == CustomerSearchOption.ExplicitCustomer && x.CustomerMappings.Any(f => f.CustomerI3D == AccountItem.I3D && f.RuleType == MappingRuleType.Include)).OrderBy(x => x.Caption));
            }

            // Each root gets its subtree built from the full category list and the filtered
            // checklists.
            foreach (Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels.ChecklistCategoryTreeItem category in ChecklistItems)
            {
                CreateCategoryTree(category, Categories.Select(x => x as Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels.ChecklistCategoryTreeItem).OrderBy(x => x.Name).ToList(), checklists);
            }
        }

        /// <summary>
        /// Clears the node's children, adds its subcategories sorted by Name, fills each of them
        /// recursively, then appends checklist nodes whose category matches, also sorted by Name.
        /// Example: category A (I3D 1) with subcategory B (ParentI3D 1) and checklist X filed in A
        /// ends up as A: [B, X], with B's children built before X is added.
        /// </summary>
        public void CreateCategoryTree(Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels.ChecklistCategoryTreeItem category, List<Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels.ChecklistCategoryTreeItem> categories, List<BradefenChecklistDTO> checklists)
        {
            category.Children.Clear();
            category.Children.AddRange(categories.Where(x => x.Category.ParentI3D == category.Category.I3D).OrderBy(x => x.Name));
            // The loop runs before the checklist nodes are appended, so it sees only category
            // nodes and the cast in the foreach cannot hit a ChecklistTreeItem.
            foreach (Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels.ChecklistCategoryTreeItem subCategory in category.Children)
            {
                CreateCategoryTree(subCategory, categories, checklists);
            }
            // A checklist with no Category yields null here and so does not match a category that
            // has an I3D.
            category.Children.AddRange(checklists.Where(x => x.Category?.I3D == category.Category.I3D).Select(f => new Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels.ChecklistTreeItem(f, category, null)).OrderBy(x => x.Name));
        }

        /// <summary>
        /// Cancel
        /// </summary>
        private void Cancel()
        {
            // Closes with false, so the selection is not taken.
            CloseWindow(false);
        }

        /// <summary>
        /// Determines whether it is possible to accept the selection
        /// </summary>
        /// <returns>true - ok, false - no</returns>
        public bool CanAccept()
        {
            // Category nodes can be selected in the tree but cannot be accepted.
            return SelectedChecklistItem != null && SelectedChecklistItem is ChecklistTreeItem;
        }

        /// <summary>
        /// Accept
        /// </summary>
        private void Accept()
        {
            // Closes with true; the chosen checklist is then available from GetSelectedChecklist.
            CloseWindow(true);
        }
    }
}
