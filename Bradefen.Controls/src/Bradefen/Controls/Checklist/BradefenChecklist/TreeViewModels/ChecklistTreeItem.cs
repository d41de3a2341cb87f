/*
 * Holds the editable state of one checklist template shown as a node in a category tree: its
 * description, helpdesk flag, customer mappings, customer-search filter and the nested checklist
 * items. The constructor only wires the commands and stores the DTO and Config; Initialize then
 * copies the DTO fields into the properties, resolves the parent category and filter through
 * Config, and resets NeedSaved so that loading does not count as an edit. The commands change the
 * collections, OrderNumber values and selection, and set NeedSaved. The Parent setter moves the
 * node between category Children lists. GetChecklist writes everything back into the same DTO for
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Controls.Checklist.BradefenChecklist.ChecklistConfiguration;
using Bradefen.Controls.Checklist.BradefenChecklist.ViewModels;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.SelfCare;
using DevExpress.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.Accounts.ExtendedFilters;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;

namespace Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels
{
    public class ChecklistTreeItem : ChecklistBaseTreeItem
    {
        /// <summary>
        /// Category whose Children list currently holds this node. NewParent removes the node from
        /// it and then makes the new Parent the baseline, so the next move removes from the right
        /// list.
        /// </summary>
        private ChecklistCategoryTreeItem _orginalParent;
        private ChecklistCategoryTreeItem _parent;

        private BradefenChecklistDTO _checklist;
        private string _description;
        private ChecklistConfigurationViewModel _config;
        private ObservableCollection<BradefenChecklistCustomerMappingViewModel> _customerMappings;
        private BradefenChecklistCustomerMappingViewModel _selectedCustomerMapping;
        private AccountCustomFilterDTO _selectedExtendedSearchFilter;
        private CustomerSearchOption _customerSearchOption;
        private ObservableCollection<BradefenChecklistItemViewModel> _checklistItems;
        private BradefenChecklistItemViewModel _selectedChecklistItem;
        private bool _canCloseHelpdesk;
        /// <summary>
        /// Baseline for Description change detection. It stays null until the first assignment, and
        /// Initialize replaces it with the loaded text or an empty string.
        /// </summary>
        public string _orginalDescription;
        private int _durationInMinutes;

        /// <summary>
        /// False from construction until Initialize has finished copying the DTO.
        /// </summary>
        public bool IsInitialized { get; set; }

        public ChecklistConfigurationViewModel Config
        {
            get { return _config; }
            set { SetProperty(ref _config, value); }
        }

        public BradefenChecklistDTO Checklist
        {
            get { return _checklist; }
            set { SetProperty(ref _checklist, value); }
        }

        public ChecklistCategoryTreeItem Parent
        {
            get { return _parent; }
            set
            {
                // A null value is ignored. If Initialize finds no matching category, the node
                // keeps its current parent instead of being detached.
                if (value == null) return;

                // Only a real change moves the node. Assigning the same category again leaves the
                // Children lists untouched.
                if (SetProperty(ref _parent, value))
                    if (Parent != null) NewParent();
            }
        }

        public bool CanCloseHelpdesk
        {
            get { return _canCloseHelpdesk; }
            set
            {
                if (SetProperty(ref _canCloseHelpdesk, value))
                    NeedSaved = true;
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                // The first assignment while the baseline is null only records the baseline. Later
                // values that differ from it mark the item dirty. Example: baseline "A", set "B"
                // sets NeedSaved true; setting "A" again does not clear it, because nothing here
                // resets the flag.
                if (SetProperty(ref _description, value))
                    if (_orginalDescription == null)
                        _orginalDescription = Description;
                    else if (!_orginalDescription.Equals(Description))
                        NeedSaved = true;
            }
        }

        public ICommand AddNewChecklistItemCommand { get; }
        public ICommand AddNewSubChecklistItemCommand { get; }
        public ICommand RemoveChecklistItemCommand { get; }

        public ObservableCollection<BradefenChecklistItemViewModel> ChecklistItems
        {
            get { return _checklistItems; }
            set
            {
                // A new collection instance notifies the view. The move methods rely on this by
                // assigning freshly sorted copies.
                SetProperty(ref _checklistItems, value);
                // Runs on every assignment, even when SetProperty reports no change, so the total
                // follows each rebuild.
                CalculateDurationInMinutes();
            }
        }

        public BradefenChecklistItemViewModel SelectedChecklistItem
        {
            get { return _selectedChecklistItem; }
            set { SetProperty(ref _selectedChecklistItem, value); }
        }

        public ICommand RefreshExtendedSearchFilterCommand { get; }

        public ICommand AddIncludeCustomerCommand { get; }
        public ICommand AddExcludedCustomerCommand { get; }
        public ICommand RemoveCustomerCommand { get; }

        public ICommand ChecklistItemUPCommand { get; }
        public ICommand ChecklistItemDownCommand { get; }
        public ICommand ChecklistItemLeftCommand { get; }
        public ICommand ChecklistItemRightCommand { get; }

        public AccountCustomFilterDTO SelectedExtendedSearchFilter
        {
            get { return _selectedExtendedSearchFilter; }
            set
            {
                if (SetProperty(ref _selectedExtendedSearchFilter, value))
                    NeedSaved = true;
            }
        }

        public ObservableCollection<BradefenChecklistCustomerMappingViewModel> CustomerMappings
        {
            get { return _customerMappings; }
            set { SetProperty(ref _customerMappings, value); }
        }

        public BradefenChecklistCustomerMappingViewModel SelectedCustomerMapping
        {
            get { return _selectedCustomerMapping; }
            set { SetProperty(ref _selectedCustomerMapping, value); }
        }

        public CustomerSearchOption CustomerSearchOption
        {
            get { return _customerSearchOption; }
            set
            {
                if (SetProperty(ref _customerSearchOption, value))
                    NeedSaved = true;
            }
        }

        public int DurationInMinutes
        {
            get { return _durationInMinutes; }
            set { SetProperty(ref _durationInMinutes, value); }
        }

        /// <summary>
        /// The base receives the caption as the node name. The collections exist before any command
        /// can run. Config must be set here because Initialize, the dialogs and the refresh all
        /// reach through it.
        /// </summary>
        public ChecklistTreeItem(BradefenChecklistDTO checklist, ChecklistCategoryTreeItem parent, ChecklistConfigurationViewModel config) : base(checklist.Caption)
        {
            CustomerMappings = new ObservableCollection<BradefenChecklistCustomerMappingViewModel>();
            ChecklistItems = new ObservableCollection<BradefenChecklistItemViewModel>();

            AddIncludeCustomerCommand = new DelegateCommand(AddIncludeCustomer);
            AddExcludedCustomerCommand = new DelegateCommand(AddExcludedCustomer);
            RemoveCustomerCommand = new DelegateCommand(RemoveCustomer, CanRemoveCustomer);

            RefreshExtendedSearchFilterCommand = new AsyncCommand(RefreshExtendedSearchFilter, CanRefreshExtendedSearchFilter);
            AddNewChecklistItemCommand = new DelegateCommand(AddNewChecklistItem);
            RemoveChecklistItemCommand = new DelegateCommand(RemoveChecklistItem, CanRemoveChecklistItem);
            ChecklistItemUPCommand = new DelegateCommand(ChecklistItemUP, CanChecklistItemUP);
            ChecklistItemDownCommand = new DelegateCommand(ChecklistItemDown, CanChecklistItemDown);
            AddNewSubChecklistItemCommand = new DelegateCommand(AddNewSubChecklistItem, CanAddNewSubChecklistItem);

            Checklist = checklist;
            _orginalParent = parent;
            Config = config;
            // No setter in the constructor should have dirtied the item. This line makes the clean
            // starting state explicit before Initialize runs.
            NeedSaved = false;
            IsInitialized = false;
        }

        public void Initialize(BradefenChecklistDTO checklist, ChecklistCategoryTreeItem parent)
        {
            Checklist = checklist;
            _orginalParent = parent;
            Name = checklist.Caption;
            // The parent is found by Category.I3D among Config.Categorys, so the node attaches to
            // the configuration's own category instance, which need not be the passed object. The
            // parent argument must be non-null. With no match, the null result is ignored by the
            // setter.
            Parent = Config?.Categorys.FirstOrDefault(x => x is ChecklistCategoryTreeItem treeParentItem && treeParentItem.Category.I3D == parent.Category.I3D) as ChecklistCategoryTreeItem;
            SelectedExtendedSearchFilter = Config?.ExtendedSearchFilters.FirstOrDefault(x => x.I3D == Checklist.ExtendedSearchI3D);
            // On a repeated Initialize this compares against the previous baseline and may set
            // NeedSaved. The baseline overwrite below and the reset at the end discard that.
            Description = checklist.Description;
            CanCloseHelpdesk = checklist.CanCloseHelpdesk;
            // The loaded description becomes the comparison point for later edits.
            _orginalDescription = Description ?? string.Empty;
            CustomerSearchOption = checklist.CustomerSearchOption;

            CustomerMappings.Clear();
            // The DTO's CustomerMappings must be non-null here, unlike ChecklistItems below. Each
            // entry gets its own view model row.
            CustomerMappings.AddRange(checklist.CustomerMappings.Select(x => new BradefenChecklistCustomerMappingViewModel(x)));

            ChecklistItems.Clear();
            if (checklist.ChecklistItems != null)
            {
                // Top-level items are sorted by OrderNumber and created with no parent item and
                // this node as owner. Example: stored orders 3,1,2 display as 1,2,3.
                ChecklistItems.AddRange(checklist.ChecklistItems.OrderBy(f => f.OrderNumber).Select(x => new BradefenChecklistItemViewModel(x, null, this)));
            }


            // AddRange fills the existing collection without going through the ChecklistItems
            // setter, so the duration must be recalculated explicitly.
            CalculateDurationInMinutes();

            NeedSaved = false;
            IsInitialized = true;
        }

        /// <summary>
        /// The node is added to the new category before it is removed from the old one. Then the
        /// new category becomes the baseline for the next move.
        /// </summary>
        private void NewParent()
        {
            Parent?.Children?.Add(this);
            _orginalParent?.Children?.Remove(this);
            _orginalParent = Parent;
            NeedSaved = true;
        }

        /// <summary>
        /// Opens the account search through Config and continues only when the dialog returns true.
        /// SelectedAccounts must then hold at least one account, because First throws on an empty
        /// sequence. Only the first selected account is used.
        /// </summary>
        public void AddIncludeCustomer()
        {
            var searchAccontView = new SearchAccountViewModel(Config._connector);

            var result = Config._checklistConnectorDialogs.ShowSearchAccountView(searchAccontView);

            if (result != true)
                return;

            var account = searchAccontView.SelectedAccounts.First();

            if (account != null)
            {
                // Reuses the mapping DTO already in the loaded checklist for this customer, if one
                // exists, so that entry is changed in place. Otherwise a new DTO is created.
                // Clearing AccountCustomFilterI3D turns it into a manual, non-filter mapping.
                var customerMapping = Checklist?.CustomerMappings?.FirstOrDefault(f => f.CustomerI3D == account.I3D) ?? new BradefenChecklistCustomerMappingDTO() { CustomerI3D = account.I3D };

                customerMapping.RuleType = MappingRuleType.Included;
                customerMapping.AccountCustomFilterI3D = null;
                customerMapping.ChecklistI3D = Checklist.I3D;
                // Line breaks in the account name become spaces. Example: name "A\r\nB" with
                // customer number 42 gives "A B (42)".
                customerMapping.DisplayText = string.Format("{0} ({1})", account.AccountName.Replace("\r\n", " "), account.CustomerNumber);

                // Rows are matched by CustomerI3D, so each customer appears once. An existing row
                // only gets its flags overwritten, which also turns an excluded customer into an
                // included one.
                var existingMapping = CustomerMappings.FirstOrDefault(f => f.CustomerI3D == customerMapping.CustomerI3D);
                if (existingMapping != null)
                {
                    existingMapping.ByExtendedSearch = false;
                    existingMapping.Include = true;
                }
                else
                {
                    CustomerMappings.Add(new BradefenChecklistCustomerMappingViewModel(customerMapping)
                    {
                        ByExtendedSearch = false,
                        Include = true,
                    });
                }
                NeedSaved = true;
            }
        }

        /// <summary>
        /// Mirrors AddIncludeCustomer with the Excluded rule and Include false. An existing
        /// included row for the same customer is flipped to excluded rather than duplicated.
        /// </summary>
        private void AddExcludedCustomer()
        {
            var searchAccontView = new SearchAccountViewModel(Config._connector);

            var result = Config._checklistConnectorDialogs.ShowSearchAccountView(searchAccontView);

            if (result != true)
                return;

            var account = searchAccontView.SelectedAccounts.First();

            if (account != null)
            {

                var customerMapping = Checklist?.CustomerMappings?.FirstOrDefault(f => f.CustomerI3D == account.I3D) ?? new BradefenChecklistCustomerMappingDTO() { CustomerI3D = account.I3D };

                customerMapping.RuleType = MappingRuleType.Excluded;
                customerMapping.AccountCustomFilterI3D = null;
                customerMapping.ChecklistI3D = Checklist.I3D;
                customerMapping.DisplayText = string.Format("{0} ({1})", account.AccountName.Replace("\r\n", " "), account.CustomerNumber);

                var existingMapping = CustomerMappings.FirstOrDefault(f => f.CustomerI3D == customerMapping.CustomerI3D);
                if (existingMapping != null)
                {
                    existingMapping.ByExtendedSearch = false;
                    existingMapping.Include = false;
                }
                else
                {
                    CustomerMappings.Add(new BradefenChecklistCustomerMappingViewModel(customerMapping)
                    {
                        ByExtendedSearch = false,
                        Include = false,
                    });
                }
                NeedSaved = true;
            }
        }

        private bool CanRemoveCustomer()
        {
            return SelectedCustomerMapping != null;
        }

        /// <summary>
        /// Reached only through RemoveCustomerCommand, whose CanRemoveCustomer requires a selected
        /// row.
        /// </summary>
        private void RemoveCustomer()
        {
            CustomerMappings.Remove(SelectedCustomerMapping);
            NeedSaved = true;
        }

        private bool CanRefreshExtendedSearchFilter()
        {
            // The refresh reloads mappings from the server and replaces the local list. Allowing
            // it only while NeedSaved is false keeps unsaved mapping edits from being overwritten.
            return SelectedExtendedSearchFilter != null && NeedSaved == false;
        }

        /// <summary>
        /// Asks the connector to recompute the mappings for this checklist's I3D, then reloads the
        /// checklist and replaces CustomerMappings with those of the first result. The response of
        /// the update call is not inspected, and NeedSaved is left unchanged.
        /// </summary>
        private async Task RefreshExtendedSearchFilter()
        {
            var response = await Config._connector.UpdateChecklistCustomerMappings(new BradefenChecklistUpdateCustomerMappingsFilter
            {
                RefreshForChecklistI3Ds = new List<int> { Checklist.I3D }
            });

            var newChecklist = await Config._connector.GetChecklistByI3D(Checklist.I3D);

            CustomerMappings.Clear();
            CustomerMappings.AddRange(newChecklist.Result?.FirstOrDefault()?.CustomerMappings?.Select(x => new BradefenChecklistCustomerMappingViewModel(x)));
            Config._messageBoxDialog.ShowMessageBox("Aktualisierung der dynamischen Kundenzuweisungen", "Die Vorlage wird jetzt den passenden Kunden zugewiesen. Die Liste wird darüber hinaus stündlich vom Webservice aktualisiert.", System.Windows.MessageBoxButton.OK);
        }

        private bool CanAddNewSubChecklistItem()
        {
            return SelectedChecklistItem != null;
        }

        private void AddNewChecklistItem()
        {
            // Caption and OrderNumber both come from the current top-level count. Example: with 3
            // items the new one is "Check 4" with OrderNumber 4.
            var newItem = new BradefenChecklistItemViewModel(new BradefenChecklistItemDTO() { Caption = string.Format("Check {0}", ChecklistItems.Count + 1), OrderNumber = ChecklistItems.Count + 1 }, null, this);

            ChecklistItems.Add(newItem);
            // Selecting the new item lets the move, remove and sub-item commands act on it
            // straight away.
            SelectedChecklistItem = newItem;
            CalculateDurationInMinutes();

            NeedSaved = true;
        }


        private void AddNewSubChecklistItem()
        {
            // Same numbering as above, but counted within the selected item's Children, which must
            // be non-null. Example: a parent with 2 children gets "Check 3", OrderNumber 3.
            var newItem = new BradefenChecklistItemViewModel(new BradefenChecklistItemDTO() { Caption = string.Format("Check {0}", SelectedChecklistItem.Children.Count + 1), OrderNumber = SelectedChecklistItem.Children.Count + 1 }, SelectedChecklistItem, this);

            SelectedChecklistItem.Children.Add(newItem);
            // The selection moves to the new child, so a repeated sub-item add nests one level
            // deeper rather than adding a sibling.
            SelectedChecklistItem = newItem;
            CalculateDurationInMinutes();

            NeedSaved = true;
        }

        private bool CanRemoveChecklistItem()
        {
            return SelectedChecklistItem != null;
        }

        private void RemoveChecklistItem()
        {
            // An item with a parent whose Children list exists is removed from that list.
            // Otherwise it is treated as top-level.
            if (SelectedChecklistItem?.Parent?.Children != null)
            {
                var parent = SelectedChecklistItem?.Parent;
                parent.Children?.Remove(SelectedChecklistItem);

                // Remaining siblings are renumbered from 1. Example: orders 1,2,3 with 2 removed
                // become 1,2.
                UpdateOrderNumbers(parent.Children);
            }
            else
            {
                ChecklistItems?.Remove(SelectedChecklistItem);

                UpdateOrderNumbers(ChecklistItems);
            }

            // Clearing the selection disables the remove, move and sub-item commands until
            // something is selected again.
            SelectedChecklistItem = null;
            CalculateDurationInMinutes();

            NeedSaved = true;
        }


        private bool CanChecklistItemUP()
        {
            if (SelectedChecklistItem == null)
                return false;

            // Siblings are the parent's Children when available, otherwise the top-level list. The
            // first sibling cannot move up.
            if (SelectedChecklistItem?.Parent?.Children != null)
            {
                if (SelectedChecklistItem?.Parent?.Children?.FirstOrDefault() == SelectedChecklistItem)
                    return false;
            }
            else
            {
                if (ChecklistItems?.FirstOrDefault() == SelectedChecklistItem)
                    return false;
            }

            return true;
        }

        private void ChecklistItemUP()
        {
            if (SelectedChecklistItem?.Parent?.Children != null)
            {
                // The preceding sibling trades OrderNumber with the selected one. Example:
                // selected order 3 and previous order 2 become 2 and 3, and the sort puts them in
                // that order.
                var newPositionChecklist = SelectedChecklistItem.Parent.Children[SelectedChecklistItem.Parent.Children.IndexOf(SelectedChecklistItem) - 1];
                SelectedChecklistItem.ChecklistItem.OrderNumber = SelectedChecklistItem.ChecklistItem.OrderNumber - 1;
                newPositionChecklist.ChecklistItem.OrderNumber = newPositionChecklist.ChecklistItem.OrderNumber + 1;

                // Sorting into a new collection and assigning it to the parent's Children makes
                // the view show the new order.
                SelectedChecklistItem.Parent.Children = new ObservableCollection<BradefenChecklistItemViewModel>(SelectedChecklistItem?.Parent?.Children?.OrderBy(x => x.ChecklistItem.OrderNumber));
            }
            else
            {
                var newPositionChecklist = ChecklistItems[ChecklistItems.IndexOf(SelectedChecklistItem) - 1];
                SelectedChecklistItem.ChecklistItem.OrderNumber = SelectedChecklistItem.ChecklistItem.OrderNumber - 1;
                newPositionChecklist.ChecklistItem.OrderNumber = newPositionChecklist.ChecklistItem.OrderNumber + 1;
                // The top-level list is rebuilt from the swapped numbers.
                ChecklistItems = new ObservableCollection<BradefenChecklistItemViewModel>(ChecklistItems.OrderBy(x => x.ChecklistItem.OrderNumber));
            }

            NeedSaved = true;
            // This rebuild also runs after a child move, so the ChecklistItems setter fires and
            // the duration is recalculated either way.
            ChecklistItems = new ObservableCollection<BradefenChecklistItemViewModel>(ChecklistItems.OrderBy(x => x.ChecklistItem.OrderNumber));
        }

        private bool CanChecklistItemDown()
        {
            if (SelectedChecklistItem == null)
                return false;

            if (SelectedChecklistItem?.Parent?.Children != null)
            {
                // The last sibling cannot move down. The list is non-empty here because it
                // contains the selected item.
                if (SelectedChecklistItem?.Parent?.Children?.Last() == SelectedChecklistItem)
                    return false;
            }
            else
            {
                if (ChecklistItems?.Last() == SelectedChecklistItem)
                    return false;
            }

            return true;
        }

        private void ChecklistItemDown()
        {
            if (SelectedChecklistItem?.Parent?.Children != null)
            {
                // The following sibling trades OrderNumber with the selected one. Example:
                // selected order 2 and next order 3 become 3 and 2.
                var newPositionChecklist = SelectedChecklistItem.Parent.Children[SelectedChecklistItem.Parent.Children.IndexOf(SelectedChecklistItem) + 1];
                SelectedChecklistItem.ChecklistItem.OrderNumber = SelectedChecklistItem.ChecklistItem.OrderNumber + 1;
                newPositionChecklist.ChecklistItem.OrderNumber = newPositionChecklist.ChecklistItem.OrderNumber - 1;

                SelectedChecklistItem.Parent.Children = new ObservableCollection<BradefenChecklistItemViewModel>(SelectedChecklistItem?.Parent?.Children?.OrderBy(x => x.ChecklistItem.OrderNumber));
                ChecklistItems = new ObservableCollection<BradefenChecklistItemViewModel>(ChecklistItems.OrderBy(x => x.ChecklistItem.OrderNumber));
            }
            else
            {
                var newPositionChecklist = ChecklistItems[ChecklistItems.IndexOf(SelectedChecklistItem) + 1];
                SelectedChecklistItem.ChecklistItem.OrderNumber = SelectedChecklistItem.ChecklistItem.OrderNumber + 1;
                newPositionChecklist.ChecklistItem.OrderNumber = newPositionChecklist.ChecklistItem.OrderNumber - 1;
            }

            NeedSaved = true;
            // Resorting the top level here also covers the top-level branch, which only changes
            // numbers above.
            ChecklistItems = new ObservableCollection<BradefenChecklistItemViewModel>(ChecklistItems.OrderBy(x => x.ChecklistItem.OrderNumber));
        }
        /// <summary>
        /// Numbers the given list 1..n in its current order. A null list skips numbering.
        /// </summary>
        private void UpdateOrderNumbers(ObservableCollection<BradefenChecklistItemViewModel> list)
        {
            var newOrderNumber = 1;
            if (list != null)
            {
                foreach (var item in list)
                {
                    item.ChecklistItem.OrderNumber = newOrderNumber;
                    newOrderNumber++;
                }
            }

            // A copy of ChecklistItems goes through the setter to notify the view and recalculate
            // the duration, even when the renumbered list was a child list.
            ChecklistItems = new ObservableCollection<BradefenChecklistItemViewModel>(ChecklistItems);
        }

        /// <summary>
        /// Moves the selected item under newParent: it is removed from its current sibling list, a
        /// Children list is created if missing, and the item gets the next OrderNumber there before
        /// being appended. All work is synchronous, so a completed task is returned. Missing
        /// selection, items or target ends early.
        /// </summary>
        public Task StepAsSubWorkstep(BradefenChecklistItemViewModel newParent)
        {
            var checklistItem = SelectedChecklistItem;

            if (checklistItem == null || ChecklistItems == null || newParent == null)
                return Task.CompletedTask;

            // Remove the workstep from its current parent or ChecklistItems
            var parentCollection = checklistItem.Parent?.Children ?? ChecklistItems;
            parentCollection?.Remove(checklistItem);

            if (newParent.Children == null)
                newParent.Children = new ObservableCollection<BradefenChecklistItemViewModel>();

            // Update the order number for the workstep being moved
            UpdateOrderNumber(newParent.Children, checklistItem.ChecklistItem);
            newParent.Children.Add(checklistItem);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Takes the highest OrderNumber among the new siblings plus one. The cast to int? makes an
        /// empty list yield null, hence 0 and then 1. Example: orders 1 and 4 give 5.
        /// </summary>
        private void UpdateOrderNumber(ObservableCollection<BradefenChecklistItemViewModel> parentChildren, BradefenChecklistItemDTO workstepToUpdate)
        {
            var maxOrderNumber = parentChildren?.Max(x => (int?)x.ChecklistItem.OrderNumber) ?? 0;
            workstepToUpdate.OrderNumber = maxOrderNumber + 1;
        }

        /// <summary>
        /// Writes the current state back into the same Checklist instance and returns it, so the
        /// caller gets the object held here. Parent must be set, because its category is read.
        /// NeedSaved is not reset.
        /// </summary>
        public BradefenChecklistDTO GetChecklist()
        {
            Checklist.Caption = Name;
            Checklist.Category = Parent.GetCategory();
            Checklist.CanCloseHelpdesk = CanCloseHelpdesk;
            Checklist.Description = Description;
            Checklist.ExtendedSearchI3D = SelectedExtendedSearchFilter?.I3D;
            Checklist.CustomerSearchOption = CustomerSearchOption;
            // Each row and item view model converts itself back to a DTO. Removed rows and items
            // drop out because the lists are rebuilt from the collections.
            Checklist.CustomerMappings = CustomerMappings.Select(x => x.GetCustomerMapping()).ToList();
            Checklist.ChecklistItems = ChecklistItems.Select(x => x.GetChecklistItem()).ToList();

            return Checklist;
        }

        public void CalculateDurationInMinutes()
        {
            // Only the items directly in ChecklistItems are summed. Example: durations 10, 5 and 0
            // give 15. Callers recompute after each change that affects the total.
            DurationInMinutes = ChecklistItems.Sum(x => x.Duration);
        }

        /// <summary>
        /// Returns the category whose Children held this node after the last move, or the one
        /// passed at construction or in Initialize.
        /// </summary>
        public ChecklistCategoryTreeItem GetOrginalParent()
        {
            return _orginalParent;
        }
    }
}
