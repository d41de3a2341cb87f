/*
 * Backs a screen where antivirus policies are assigned to customer, site or device tree items, and
 * where G DATA business accounts are checked. Initialize must run first: it supplies the shared
 * assignment list and the policies, and loads the business accounts. Selecting a tree item syncs
 * HasAssignment without side effects. Toggling HasAssignment afterwards either creates a default
 * assignment from the first policy, or queues a saved one for deletion and falls back to an
 * inherited assignment. Save sends only the queued deletions to the service. Choosing a G DATA
 * policy for a customer without a business account shows a warning and opens the G DATA settings
 * window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.AntiVirManagment.GDataSettings;
using DocuBoard.WPF.Views.AntiVirManagment.TreeItems;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.AntiVirManagment.Configuration
{
    /// <summary>
    /// Assignment edits stay in memory until Save, except the deletions, which Save sends to the
    /// service.
    /// </summary>
    public class AntiVirConfigurationSettingsViewModel : Screen
    {
        private readonly IAssetManagementAntivirusProductService _antivirusProductService;
        /// <summary>
        /// Holds every assignment known to this screen, including new ones that have not been saved
        /// yet.
        /// </summary>
        private BindableCollection<AntivirusDeviceConfigurationAssignment> _allAssignments;
        /// <summary>
        /// Holds saved assignments (I3D not zero) that the user switched off; Save deletes them on
        /// the service.
        /// </summary>
        private BindableCollection<AntivirusDeviceConfigurationAssignment> _toDeleteAssignments;
        private TreeItemViewModel _selectedDeviceTreeItem;
        private bool _hasAssignment;
        private BindableCollection<AssetManagementAntivirusPolicy> _policies;
        /// <summary>
        /// The list passed in by Initialize, edited in place so the caller sees added and removed
        /// assignments; it is null until Initialize runs.
        /// </summary>
        private BindableCollection<AntivirusDeviceConfigurationAssignment> _policyAssignments;
        /// <summary>
        /// Every antivirus tree item that has been selected, each listed once.
        /// </summary>
        private readonly List<AntiVirBaseTreeItemViewModel> _alreadySelectedTreeItems;
        /// <summary>
        /// Filled by LoadBusinessAccounts and searched by customer in
        /// CheckIfGDataBusinessAccountExists.
        /// </summary>
        private readonly List<GDataBusinessAccountDTO> _businessAccounts;
        private Dictionary<RecurrenceDayOption, string> _dayOptions;
        private Dictionary<ChecklistRecurrenceDaySeedOption, string> _daySeedOptions;
        
        public AntiVirConfigurationSettingsViewModel(IAssetManagementAntivirusProductService antivirusProductService)
        {
            _antivirusProductService = antivirusProductService;

            AllAssignments = new BindableCollection<AntivirusDeviceConfigurationAssignment>();
            ToDeleteAssignments = new BindableCollection<AntivirusDeviceConfigurationAssignment>();
            
            _alreadySelectedTreeItems = new List<AntiVirBaseTreeItemViewModel>();
            _businessAccounts = new List<GDataBusinessAccountDTO>();
            
            // Maps each enum value to its GetDescription text, for the recurrence choices in the
            // scan settings.
            DaySeedOptions = Enum.GetValues(typeof(ChecklistRecurrenceDaySeedOption)).Cast<ChecklistRecurrenceDaySeedOption>().ToDictionary(x => x, f => f.GetDescription());
            DayOptions = Enum.GetValues(typeof(RecurrenceDayOption)).Cast<RecurrenceDayOption>().ToDictionary(x => x, f => f.GetDescription());
            
            InitCommands();
        }

        public ICommand SaveCommand { get; private set; }

        public TreeItemViewModel SelectedDeviceTreeItem 
        {
            get => _selectedDeviceTreeItem;
            set
            {
                // Removing the handler from the incoming item before adding it again keeps it at
                // one subscription when the same item is selected twice, as Save does when it
                // restores the selection.
                if (value is AntiVirBaseTreeItemViewModel { Assignment: not null } viewModel)
                {
                    viewModel.PropertyChanged -= TreeItemOnPropertyChanged;
                }
                
                // Set raises the change notification; a null value skips all the tree item
                // handling below.
                Set(ref _selectedDeviceTreeItem, value);
                if (_selectedDeviceTreeItem is AntiVirBaseTreeItemViewModel treeItem)
                {
                    if (!_alreadySelectedTreeItems.Contains(treeItem))
                    {
                        _alreadySelectedTreeItems.Add(treeItem);
                    }

                    if (treeItem.Assignment != null)
                    {
                        treeItem.PropertyChanged += TreeItemOnPropertyChanged;
                    }

                    // Writes the backing field instead of the property so that selecting an item
                    // never runs HandleHasAssignmentToggled; the notification then updates the UI.
                    _hasAssignment = treeItem.IsOwnAssignment;
                    NotifyOfPropertyChange(() => HasAssignment);
                }
            }
        }

        public BindableCollection<AntivirusDeviceConfigurationAssignment> AllAssignments
        {
            get => _allAssignments;
            set => Set(ref _allAssignments, value);
        }
        
        public BindableCollection<AntivirusDeviceConfigurationAssignment> ToDeleteAssignments
        {
            get => _toDeleteAssignments;
            set => Set(ref _toDeleteAssignments, value);
        }

        public bool HasAssignment
        {
            get => _hasAssignment;
            set
            {
                // HandleHasAssignmentToggled runs only when the value actually changes, so setting
                // the same value again creates or removes nothing.
                if (Set(ref _hasAssignment, value))
                {
                    HandleHasAssignmentToggled();
                }
            }
        }
        
        public Dictionary<ChecklistRecurrenceDaySeedOption, string> DaySeedOptions
        {
            get => _daySeedOptions;
            set => Set(ref _daySeedOptions, value);
        }

        public Dictionary<RecurrenceDayOption, string> DayOptions
        {
            get => _dayOptions;
            set => Set(ref _dayOptions, value);
        }

        public BindableCollection<AssetManagementAntivirusPolicy> Policies
        {
            get => _policies;
            set => Set(ref _policies, value);
        }

        private void InitCommands()
        {
            // AsyncCommand takes the async Save method, so the save is awaited by the command
            // instead of being started and left.
            SaveCommand = new AsyncCommand(Save);
        }

        private async Task Save()
        {
            var treeItem = SelectedDeviceTreeItem;
            // The selection is cleared during the deletes and restored in finally, even if a
            // delete throws. Restoring re-subscribes the item and re-reads HasAssignment from its
            // IsOwnAssignment.
            SelectedDeviceTreeItem = null;
            
            try
            {
                await DeleteAssignments();
            }
            finally
            {
                SelectedDeviceTreeItem = treeItem;
            }
        }

        private void SetSavedAssignment()
        {
            foreach (var treeItem in _alreadySelectedTreeItems)
            {
                if (treeItem.Assignment == null)
                {
                    continue;
                }
                
                if (treeItem.Assignment.I3D != 0)
                {
                    var fromExistingresult = AllAssignments.FirstOrDefault(x => x.I3D == treeItem.Assignment.I3D);
                    if (fromExistingresult != null)
                    {
                        treeItem.Assignment = fromExistingresult;
                    }
                }
                else
                {
                    var assignmentFromAll =
                        AllAssignments.FirstOrDefault(x => x.CustomerI3D == treeItem.Assignment.CustomerI3D && x.CustomerSiteI3D == treeItem.Assignment.CustomerSiteI3D && x.DeviceCategory == treeItem.Assignment.DeviceCategory && x.DeviceI3D == treeItem.Assignment.DeviceI3D);
                    if (assignmentFromAll != null)
                    {
                        treeItem.Assignment = assignmentFromAll;
                    }
                }
            }
        }

        private async Task DeleteAssignments()
        {
            // With nothing queued, Save makes no service calls.
            if (!ToDeleteAssignments.Any())
            {
                return;
            }
            
            // The deletes run in parallel. Each successful delete removes its assignment from the
            // queue, so if any of them fails, Task.WhenAll rethrows and only the failed ones stay
            // queued.
            var queuedAssignments = ToDeleteAssignments.ToList();
            var deleteTasks = queuedAssignments.Select(async x =>
            {
                await _antivirusProductService.DeleteAntivirusDeviceConfigurationAssignmentByI3D(x.I3D);
                ToDeleteAssignments.Remove(x);
            }).ToList();
            await Task.WhenAll(deleteTasks);
            
            // This is reached only if every delete succeeded, since Task.WhenAll rethrows on any
            // failure.
            ToDeleteAssignments.Clear();
        }

        public async Task Initialize(BindableCollection<AntivirusDeviceConfigurationAssignment> policyAssignments, BindableCollection<AssetManagementAntivirusPolicy> policies)
        {
            _policyAssignments = policyAssignments;
            // Policies must be set before HasAssignment is switched on, because the toggle reads
            // the first policy from it.
            Policies = policies;
            
            await LoadBusinessAccounts();
        }

        private async Task LoadBusinessAccounts()
        {
            // On an error result the list keeps what it already held, so for customers not in it
            // the G DATA check shows the warning.
            var businessAccountsResult = await IoC.Get<IGDataService>().GetBusinessAccounts(new GDataBusinessAccountFilter());
            if (!businessAccountsResult.IsError)
            {
                _businessAccounts.AddRange(businessAccountsResult.Data);
            }
        }

        private void HandleHasAssignmentToggled()
        {
            // Only antivirus tree items can carry assignments; for any other selection the toggle
            // changes nothing else.
            if (SelectedDeviceTreeItem is not AntiVirBaseTreeItemViewModel treeItemViewModel)
            {
                return;
            }
            
            if (HasAssignment)
            {
                var newAssignment = new AntivirusDeviceConfigurationAssignment();

                // With no policies there is nothing to assign. The flag goes back to false through
                // the field, so the toggle does not run again, and the notification unchecks the
                // UI.
                if (!_policies.Any())
                {
                    _hasAssignment = false;
                    NotifyOfPropertyChange(() => HasAssignment);
                    return;
                }
                
                // The first policy in the list is the default for every new assignment.
                var policy = _policies.First();
                newAssignment.PolicyI3D = policy.I3D;

                treeItemViewModel.Assignment = newAssignment;
                treeItemViewModel.Policy = policy;
                treeItemViewModel.IsOwnAssignment = true;

                SetAssignmentDefaultValues(newAssignment, treeItemViewModel);
                
                AllAssignments.Add(newAssignment);
                // Both lists get the new assignment. It has I3D zero, which marks it as unsaved.
                _policyAssignments.Add(newAssignment);

                if (policy.Product == AntivirusProduct.GDataClientSecurity)
                {
                    var (customerI3D, _, _, _, _) = PolicyAssignmentHelper.GetTreeItemInfos(treeItemViewModel);
                    CheckIfGDataBusinessAccountExists(customerI3D);
                }
            }
            else
            {
                // Add to list with to be deleted assignments, delete occures upon save
                if (treeItemViewModel.Assignment.I3D != 0)
                {
                    // An I3D of zero means the assignment was never saved, so it is just dropped
                    // from the lists and nothing is queued.
                    ToDeleteAssignments.Add(treeItemViewModel.Assignment);
                }

                // Remove physical assignments
                AllAssignments.Remove(treeItemViewModel.Assignment);
                _policyAssignments.Remove(treeItemViewModel.Assignment);

                // Set remaining tree item values
                treeItemViewModel.Assignment = null;
                treeItemViewModel.Policy = null;
                treeItemViewModel.IsOwnAssignment = false;

                // Check if tree item has underlying assignments, e. g. when we deleted the device assignment, but there is still a site assignment left
                var (assignment, hasInheritance) = PolicyAssignmentHelper.GetPolicyAssignmentForTreeItem(_policyAssignments.ToList(), treeItemViewModel);
                // With no assignment left further up the tree, the item stays without policy or
                // assignment.
                if (assignment == null)
                {
                    return;
                }

                // An inherited assignment whose policy is missing from Policies is not shown, so
                // the item stays empty.
                var policy = _policies.FirstOrDefault(x => x.I3D == assignment.PolicyI3D);
                if (policy == null)
                {
                    return;
                }

                // IsOwnAssignment stays false here, so the item shows the inherited assignment as
                // not its own.
                treeItemViewModel.Policy = policy;
                treeItemViewModel.Assignment = assignment;
            }
        }

        private void SetAssignmentDefaultValues(AntivirusDeviceConfigurationAssignment newAssignment, AntiVirBaseTreeItemViewModel treeItem)
        {
            // The scope fields are set only when the tree item has them. For a site item with site
            // I3D 5 and no device, CustomerI3D and CustomerSiteI3D are set, while DeviceCategory
            // and DeviceI3D keep their default values. The assignment then applies at site level.
            var (customerI3D, customerSiteI3D, deviceCategory, deviceI3D, _) = PolicyAssignmentHelper.GetTreeItemInfos(treeItem);

            newAssignment.CustomerI3D = customerI3D;

            // If one of these exists, then type is site or device
            if (customerSiteI3D != 0)
            {
                newAssignment.CustomerSiteI3D = customerSiteI3D;
            }

            // If one of these exists, then type is device
            if (deviceCategory.HasValue)
            {
                newAssignment.DeviceCategory = deviceCategory;
            }

            if (deviceI3D != 0)
            {
                newAssignment.DeviceI3D = deviceI3D;
            }

            // Fixed weekly all days and normal times is the default / lowest common setting
            newAssignment.QuickScanSettings = new TimingSetting
            {
                StartTime = DateTime.Now.Date,
                Monday = true,
                Tuesday = true,
                Wednesday = true,
                Thursday = true,
                Friday = true,
                Saturday = true,
                Sunday = true
            };
            
            // The full scan uses the same all-days default, set to today at midnight, plus a
            // first-day-of-month option seeded with week 1.
            newAssignment.FullScanSettings = new TimingSetting
            {
                StartTime = DateTime.Now.Date,
                Monday = true,
                Tuesday = true,
                Wednesday = true,
                Thursday = true,
                Friday = true,
                Saturday = true,
                Sunday = true,
                SelectedDayOption = RecurrenceDayOption.FirstDayOfMonth,
                DaySeedOption = ChecklistRecurrenceDaySeedOption.Week1
            };

            // New assignments start active.
            newAssignment.IsActive = true;
        }
        
        private void TreeItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler acts only when Policy changes to a non-null value. It checks the
            // currently selected item, not the sender.
            if (SelectedDeviceTreeItem is not AntiVirBaseTreeItemViewModel viewModel || e.PropertyName != nameof(AntiVirBaseTreeItemViewModel.Policy) || viewModel.Policy == null)
            {
                return;
            }
            
            if (viewModel.Policy.Product == AntivirusProduct.GDataClientSecurity)
            {
                var (customerI3D, _, _, _, _) = PolicyAssignmentHelper.GetTreeItemInfos(viewModel);
                CheckIfGDataBusinessAccountExists(customerI3D);
            }
        }

        private void CheckIfGDataBusinessAccountExists(int customerI3D)
        {
            // A customer I3D of zero means no customer could be found for the item, so there is no
            // account to check.
            if (customerI3D == 0)
            {
                return;
            }
            
            // This flag is true when none of the loaded accounts has this customer's I3D, and also
            // when the list is empty.
            var hasGDataBusinessAccountAssigned = _businessAccounts.All(x => x.CustomerI3D != customerI3D);
            if (hasGDataBusinessAccountAssigned)
            {
                // The warning is shown first, and the settings window opens only after it is
                // closed.
                IoC.Get<IMessageManager>().Show(
                    LocalizedStrings.DeviceConfigurationAssignmentViewModel_CheckIfGDataBusinessAccountExists_Achtung__Sie_müssen,
                    LocalizedStrings.DeviceConfigurationAssignmentViewModel_CheckIfGDataBusinessAccountExists_G_DATA_Business_Account_erforderlich,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                
                var viewModel = IoC.Get<GDataSettingsViewModel>();
                // Initialize is started with Forget and not awaited, so the window may open before
                // its data has loaded.
                viewModel.Initialize().Forget();
                
                var windowSettings = WindowSettings.WithSize(850, 680, 850, 680);
                // The window is given a fixed 850 by 680 size. ShowWindowAsync is not awaited, so
                // this method returns while the window is still open.
                IoC.Get<IWindowManager>().ShowWindowAsync(viewModel, null, windowSettings);
            }
        }
    }
}
