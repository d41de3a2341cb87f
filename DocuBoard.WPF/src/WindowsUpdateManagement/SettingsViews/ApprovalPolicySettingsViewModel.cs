/*
 * Backs a settings screen for Windows update approval policies. It loads customers, customer
 * sites, active devices, update categories and policy assignments in parallel, builds a policy
 * tree from them, and filters that tree by search text and by whether nodes carry an active,
 * inherited or no policy. Initialize must run before anything else, because it creates TreeItems
 * and fills the cached lists that CreateTree reads. Each change to SearchText or to the three Show
 * flags rebuilds the whole tree from those caches and then prunes it. Leaving a node compares its
 * policy editor with the stored policy and offers to save any difference, while the category list
 * is saved in one call and then reloaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Category;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using PolicySettingsViewModel = DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings.PolicySettingsViewModel;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews
{
    public class ApprovalPolicySettingsViewModel : Screen
    {
        /// <summary>
        /// Stays null until Initialize runs, so assigning SearchText or a Show flag earlier would
        /// fail inside CreateTree.
        /// </summary>
        private ObservableCollection<TreeItemViewModel> _treeItems;
        /// <summary>
        /// Filled by LoadTreeControl, together with the sites, devices and assignments below, and
        /// reread by CreateTree on every rebuild, so searching and toggling filters make no service
        /// calls.
        /// </summary>
        private List<CustomerPreviewDTO> _customers;
        private List<CustomerSiteDTO> _customerSites;
        private TreeItemViewModel      _selectedTreeItem;

        private ObservableCollection<AssetManagementWindowsUpdateCategoryViewModel> _windowsUpdateCategorys;
        private ObservableCollection<WindowsUpdatesMsrcSeverityEnum>          _windowsUpdatesMsrcSeverityEnums;
        private                                                        string _searchText;
        /// <summary>
        /// Every tree item receives this same list in InitializeWithPolicyData and works out its
        /// own policy state from it.
        /// </summary>
        private List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO> _updatePolicyAssingment;
        private                                                                  List<AssetManagementDeviceDTO> _devices;
        /// <summary>
        /// ShowTreeItem ORs these three flags together, and all three stay false until Initialize
        /// sets them.
        /// </summary>
        private                                                                  bool _showActive;
        private                                                                  bool _showInherited;
        private                                                                  bool _showInactive;
        private bool _isSettingsPageVisible = false;

        public string SearchText
        {
            get => _searchText;
            set
            {
                // The result of Set is ignored, so DoSearch rebuilds the tree even when the same
                // text is assigned again.
                Set(ref _searchText, value);
                DoSearch();
            }
        }

        /// <summary>
        /// ShowActive, ShowInherited and ShowInactive all behave the same way: each assignment
        /// rebuilds the tree and filters it again with the new combination.
        /// </summary>
        public bool ShowActive
        {
            get => _showActive;
            set
            {
                Set(ref _showActive, value);
                DoSearch();
            }
        }

        public bool ShowInherited
        {
            get => _showInherited;
            set
            {
                Set(ref _showInherited, value);
                DoSearch();
            }
        }

        public bool ShowInactive
        {
            get => _showInactive;
            set
            {
                Set(ref _showInactive, value);
                DoSearch();
            }
        }

        public bool IsSettingsPageVisible
        {
            get => _isSettingsPageVisible;
            set => Set(ref _isSettingsPageVisible, value);
        }
        
        public ObservableCollection<TreeItemViewModel> TreeItems
        {
            get => _treeItems;
            set => Set(ref _treeItems, value);
        }

        public ObservableCollection<AssetManagementWindowsUpdateCategoryViewModel> WindowsUpdateCategorys
        {
            get => _windowsUpdateCategorys;
            set => Set(ref _windowsUpdateCategorys, value);
        }

        public ObservableCollection<WindowsUpdatesMsrcSeverityEnum> WindowsUpdatesMsrcSeverityEnums
        {
            get => _windowsUpdatesMsrcSeverityEnums;
            set => Set(ref _windowsUpdatesMsrcSeverityEnums, value);
        }

        public TreeItemViewModel SelectedTreeItem
        {
            get => _selectedTreeItem;
            set
            {
                // On a change of selection, the outgoing node's policy editor is found by testing
                // it against the four node types that carry one. A node of any other type leaves
                // the editor null, and the check is skipped.
                if (_selectedTreeItem != null)
                {
                    PolicySettingsViewModel policySettingsViewModel = null;
                    if (_selectedTreeItem is WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customerTreeItemViewModel)
                    {
                        policySettingsViewModel = customerTreeItemViewModel.PolicySettingsViewModel;
                    }

                    if (_selectedTreeItem is WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel customerSiteTreeItemViewModel)
                    {
                        policySettingsViewModel = customerSiteTreeItemViewModel.PolicySettingsViewModel;
                    }

                    if (_selectedTreeItem is WindowsUpdateApprovalPolicyCategoryTreeItemViewModel categoryTreeItemViewModel)
                    {
                        policySettingsViewModel = categoryTreeItemViewModel.PolicySettingsViewModel;
                    }

                    if (_selectedTreeItem is WindowsUpdateApprovalPolicyDeviceTreeItemViewModel deviceTreeItemViewModel)
                    {
                        policySettingsViewModel = deviceTreeItemViewModel.PolicySettingsViewModel;
                    }

                    if (policySettingsViewModel != null && CheckForUnsavedChanges(policySettingsViewModel))
                    {
                        // Forget starts the prompt and the save without awaiting them, so the new
                        // selection below takes effect at once and does not wait for the save to
                        // finish.
                        SaveUnsavedChanges(policySettingsViewModel).Forget();
                    }
                }
                
                Set(ref _selectedTreeItem, value);

                // Visibility is reset on each selection and hidden only for a customer node
                // without a Customer, which is the shared root node built in CreateTree.
                IsSettingsPageVisible = true;
                if (value is WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customerItem && customerItem.Customer == null)
                {
                    IsSettingsPageVisible = false;
                }
            } 
        }

        
        public ICommand SaveCategoriesCommand { get; }

        /// <summary>
        /// The getter returns a fixed localized title, and the empty setter drops any assignment,
        /// so the title cannot be replaced from outside.
        /// </summary>
        public override string DisplayName
        {
            get => LocalizedStrings.WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement;
            set { }
        }

        public ICommand ClearSearchTextCommand { get; set; }
        public ICommand OpenHelpCommand        { get; set; }
        /// <summary>
        /// Only commands and the category and severity lists are set up here; loading waits for
        /// Initialize. The severity list gets one entry for each value of the enum.
        /// </summary>
        public ApprovalPolicySettingsViewModel()
        {
            SaveCategoriesCommand = new AsyncCommand(SaveCategories);
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
            OpenHelpCommand = new DelegateCommand(OpenHelp);
            WindowsUpdateCategorys     = new ObservableCollection<AssetManagementWindowsUpdateCategoryViewModel>();
            WindowsUpdatesMsrcSeverityEnums = Enum.GetValues(typeof(WindowsUpdatesMsrcSeverityEnum)).Cast<WindowsUpdatesMsrcSeverityEnum>().ToObservableCollection();
        }

        public async Task Initialize()
        {
            // A fresh collection is created before loading, because CreateTree clears and fills
            // TreeItems and would fail on null.
            TreeItems = new ObservableCollection<TreeItemViewModel>();
            await LoadTreeControl();
            // Each assignment triggers DoSearch, so the tree is rebuilt three times here. Once all
            // three flags are true, ShowTreeItem returns true for every combination of active and
            // inherited, and with no search text nothing is pruned.
            ShowActive = true;
            ShowInherited = true;
            ShowInactive = true;
        }

        public async Task LoadTreeControl()
        {
            // The five service calls start without being awaited, so they run at the same time,
            // and WhenAll waits for all of them.
            var tasks = new List<Task>();

            var customersGetResult = IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();
            var customerSitesGetResult = IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter());
            var devicesGetResult = IoC.Get<IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter());
            var windowsupdatecategoriesGetResult = IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateCategoriesByFilter(new AssetManagementWindowsUpdateCategoryFilter());
            var windowsUpdatePolicies = IoC.Get<IAssetManagementWindowsUpdateService>().GetAllPolicyAssignments();
            tasks.AddMany(customersGetResult, customerSitesGetResult, devicesGetResult, windowsupdatecategoriesGetResult, windowsUpdatePolicies);
            // If any call fails, WhenAll throws before the fields below are assigned, so the
            // earlier caches and tree stay as they were.
            await Task.WhenAll(tasks);
            // Reading Result here does not block, because every task has already completed.
            _customers = customersGetResult.Result.Data.ToList();
            _customerSites = customerSitesGetResult.Result.Data;
            _devices = devicesGetResult.Result.Data;
            _updatePolicyAssingment = windowsUpdatePolicies.Result.Data;
            WindowsUpdateCategorys.Clear();
            // The categories are wrapped in view models and sorted by name, replacing the previous
            // contents of the bound collection in place.
            WindowsUpdateCategorys.AddRange(windowsupdatecategoriesGetResult.Result.Data.Select(x=> new AssetManagementWindowsUpdateCategoryViewModel(x)).OrderBy(x=>x.AssetManagementWindowsUpdateCategory.Name));
            
            // The tree built here is unfiltered; filtering is applied only through DoSearch.
            CreateTree();
        }

        private void CreateTree()
        {
            TreeItems.Clear();
            
            // The first top-level node has no customer. It holds the two category nodes that point
            // to it as Parent, and selecting it hides the settings page.
            var root = IoC.Get<WindowsUpdateApprovalPolicyCustomerTreeItemViewModel>();
            root.InitializeWithPolicyData(null, _updatePolicyAssingment);

            var windowsUpdateCategoriesItem = IoC.Get<WindowsUpdateApprovalPolicyCategoryTreeItemViewModel>();
            windowsUpdateCategoriesItem.InitializeWithPolicyData(new WindowsUpdateApprovalPolicyCategoryModel { Kind = ChecklistVirtualObjectKind.OSUpdatesDynamicCatergory, Parent = root, Name = LocalizedStrings.CustomerAssetManagementWindowsUpdatesFilteredByCategoriesTitle }, _updatePolicyAssingment);
            root.Children.Add(windowsUpdateCategoriesItem);

            var virtualCategoriesItem = IoC.Get<WindowsUpdateApprovalPolicyCategoryTreeItemViewModel>();
            virtualCategoriesItem.InitializeWithPolicyData(new WindowsUpdateApprovalPolicyCategoryModel {Kind = ChecklistVirtualObjectKind.OSUpdatesCatergory, Parent = root, Name = LocalizedStrings.SecurityUpdatesAssetManagementViewModel_SecurityUpdates }, _updatePolicyAssingment);
            root.Children.Add(virtualCategoriesItem);

            TreeItems.Add(root);

            // Customers are listed alphabetically. Each gets a synthetic site for devices without
            // a site, followed by its real sites matched on CustomerI3D.
            foreach (var customer in _customers.OrderBy(x => x.Name))
            {
                var customerTreeItem = IoC.Get<WindowsUpdateApprovalPolicyCustomerTreeItemViewModel>();
                customerTreeItem.InitializeWithPolicyData(customer, _updatePolicyAssingment);

                var customerSiteTreeItem = IoC.Get<WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel>();
                // A site DTO is built here with only a localized name and the customer's I3D,
                // standing for the devices with no site.
                customerSiteTreeItem.InitializeWithPolicyData(new CustomerSiteDTO() { Name = LocalizedStrings.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort, CustomerI3D = customer.I3D }, _updatePolicyAssingment, customerTreeItem, _devices);

                customerTreeItem.Children.Add(customerSiteTreeItem);

                var customerSitesFromCustomer = _customerSites.Where(x => x.CustomerI3D == customer.I3D).ToList();
                foreach (var customerSite in customerSitesFromCustomer)
                {
                    var customerSiteTreeItemViewModel = IoC.Get<WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel>();
                    customerSiteTreeItemViewModel.InitializeWithPolicyData(customerSite, _updatePolicyAssingment, customerTreeItem, _devices);
                    // Real sites are placed by DisplayText through AddSorted, whereas the
                    // synthetic site was added with a plain Add before them.
                    customerTreeItem.Children.AddSorted(customerSiteTreeItemViewModel, x=>x.DisplayText);
                }
                TreeItems.Add(customerTreeItem);
            }
        }

        /// <summary>
        /// Setting SearchText already triggers DoSearch, which rebuilds the tree with the active,
        /// inherited and inactive flags applied.
        /// </summary>
        public void ClearSearchText()
        {
            SearchText = null;
        }

        /// <summary>
        /// Because the tree is rebuilt before each filter pass, nodes removed by an earlier search
        /// come back when the filter becomes less strict.
        /// </summary>
        public void DoSearch()
        {
            CreateTree();
            FilterTree();
        }

        /// <summary>
        /// Walks up to four levels and prunes from the bottom up: devices inside categories, then
        /// categories, then sites, then top-level nodes. That way a parent is judged after its
        /// children are gone. Each level is iterated over a ToList snapshot, so removing nodes does
        /// not disturb the loop. Nodes are removed only when their type matches the check for that
        /// level. Under the root node, the second level holds category nodes, so the site check
        /// does not remove them.
        /// </summary>
        private void FilterTree()
        {
            var searchStringEmpty = string.IsNullOrWhiteSpace(SearchText);
            foreach (var customerTreeItem in TreeItems.ToList())
            {
                foreach (var customerSiteTreeItem in customerTreeItem.Children.ToList())
                {
                    foreach (var categoryTreeItem in customerSiteTreeItem.Children.ToList())
                    {
                        foreach (var item in categoryTreeItem.Children.ToList())
                        {
                            if (item is WindowsUpdateApprovalPolicyDeviceTreeItemViewModel approvalTreeItem && !ShowTreeItem(approvalTreeItem))
                            {
                                categoryTreeItem.Children.Remove(item);
                            }
                        }

                        if (categoryTreeItem is WindowsUpdateApprovalPolicyCategoryTreeItemViewModel category && !ShowTreeItem(category))
                        {
                            customerSiteTreeItem.Children.Remove(category);
                        }
                    }

                    if (customerSiteTreeItem is WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel site && !ShowTreeItem(site))
                    {
                        customerTreeItem.Children.Remove(site);
                    }
                }

                // With a search active, the text is matched case-insensitively against top-level
                // node text only, never against sites or devices. For example, "ab" keeps a
                // customer named "Abc" if it still has at least one child after pruning. Without a
                // search, a customer with no children is not removed by this check.
                if (!searchStringEmpty && (!customerTreeItem.DisplayText.ToLower().Contains(SearchText.ToLower()) || customerTreeItem.Children.IsEmpty()))
                {
                    TreeItems.Remove(customerTreeItem);
                }
                else if (customerTreeItem is WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customer && !ShowTreeItem(customer))
                {
                    // This branch is reached only when there is no search text, or when the node
                    // matched and still has children. The policy flags then decide whether it
                    // stays.
                    TreeItems.Remove(customer);
                }
            }
        }

        /// <summary>
        /// Returns true when any enabled flag matches the item. For example, an item with only an
        /// inherited policy is shown only when ShowInherited is set. An item with neither kind is
        /// shown only when ShowInactive is set. An item with both is shown when ShowActive or
        /// ShowInherited is set.
        /// </summary>
        private bool ShowTreeItem(WindowsUpdateApprovalPolicyBaseTreeItemViewModel treeItem)
        {
            var value = false;
            if (ShowActive && treeItem.HasActivePolicy)
            {
                value = true;
            }
            if (ShowInactive && !treeItem.HasActivePolicy && !treeItem.HasInheritedPolicy)
            {
                value = true;
            }
            if (ShowInherited && treeItem.HasInheritedPolicy)
            {
                value = true;
            }

            return value;
        }

        /// <summary>
        /// Every category is sent in one save call, and then the list is fetched again.
        /// </summary>
        public async Task SaveCategories()
        {
            var dto = WindowsUpdateCategorys.Select(x => x.GetAssetManagementWindowsUpdateCategoryDTO()).ToList();
            await IoC.Get<IAssetManagementWindowsUpdateService>().SaveOrUpdateWindowsUpdateCategoriesMsrcSererity(dto);
           // The reloaded list replaces the local view models, so what the screen shows matches
           // the service after the save, not the local edits.
           var newList = await IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateCategoriesByFilter(new AssetManagementWindowsUpdateCategoryFilter());
            WindowsUpdateCategorys.Clear();
            WindowsUpdateCategorys.AddRange(newList.Data.Select(x => new AssetManagementWindowsUpdateCategoryViewModel(x)).OrderBy(x=>x.AssetManagementWindowsUpdateCategory.Name));
        }

        /// <summary>
        /// Compares the editor with its stored policy and returns true at the first difference it
        /// finds. A missing policy counts as changed only when the editor marks the policy active.
        /// </summary>
        private bool CheckForUnsavedChanges(PolicySettingsViewModel settingsViewModel)
        {
            var policy = settingsViewModel.Policy;
            if (policy is null && settingsViewModel.IsPolicyActive)
                return true;

            if (policy != null)
            {
                if (policy.IsActive != settingsViewModel.IsPolicyActive)
                    return true;

                if (policy.AutoUpdateApproval.Critical != settingsViewModel.Critical)
                    return true;
                if (policy.AutoUpdateApproval.Important != settingsViewModel.Important)
                    return true;
                if (policy.AutoUpdateApproval.Moderate != settingsViewModel.Moderate)
                    return true;
                if (policy.AutoUpdateApproval.Low != settingsViewModel.Low)
                    return true;
                if (policy.AutoUpdateApproval.Other != settingsViewModel.Other)
                    return true;

                if (policy.UpdateInstallationKind != settingsViewModel.UpdateInstallationKind)
                    return true;
                // Timed fields are compared only when the editor is set to timed installation.
                // Because the kinds were just found equal, the stored policy is timed as well.
                if (settingsViewModel.UpdateInstallationKind == UpdateInstallationKindEnum.TimedInstallation)
                {
                    if (policy.TimedSettings.SelectedTimePlan != settingsViewModel.SelectedTimePlan)
                        return true;
                    // Day fields are compared only for the weekly plan, and the seed and day
                    // options only for the monthly plan.
                    if (settingsViewModel.SelectedTimePlan == UpdateInstallationTimePlanEnum.Weekly)
                    {
                        if (policy.TimedSettings.Monday != settingsViewModel.Monday)
                            return true;
                        if (policy.TimedSettings.Tuesday != settingsViewModel.Tuesday)
                            return true;
                        if (policy.TimedSettings.Wednesday != settingsViewModel.Wednesday)
                            return true;
                        if (policy.TimedSettings.Thursday != settingsViewModel.Thursday)
                            return true;
                        if (policy.TimedSettings.Friday != settingsViewModel.Friday)
                            return true;
                        if (policy.TimedSettings.Saturday != settingsViewModel.Saturday)
                            return true;
                        if (policy.TimedSettings.Sunday != settingsViewModel.Sunday)
                            return true;
                    }
                    if (settingsViewModel.SelectedTimePlan == UpdateInstallationTimePlanEnum.Monthly)
                    {
                        if (policy.TimedSettings.SelectedDaySeedOptions != settingsViewModel.SelectedDaySeedOptions)
                            return true;
                        if (policy.TimedSettings.SelectedDayOption != settingsViewModel.SelectedDayOption)
                            return true;
                    }
                    // The start time is compared for every timed plan, whatever the plan is.
                    if (policy.TimedSettings.TimedInstallationStartTime != settingsViewModel.TimedInstallationStartTime)
                        return true;
                }

                // The stored policy keeps reboot behavior as flags plus an enum, and the editor
                // keeps it as one option. A stored Restart must match AlwaysReboot, and a stored
                // Shutdown must match AlwaysShutdown. For example, Restart with
                // OptionalNeverReboot counts as a change.
                if (policy.Restart
                 && settingsViewModel.RebootOptions != RestartOptions.AlwaysReboot)
                    return true;

                if (policy.Shutdown
                 && settingsViewModel.RebootOptions != RestartOptions.AlwaysShutdown)
                    return true;

                if (!policy.Restart
                 && !policy.Shutdown)
                {
                    // When neither flag is set, each optional editor choice is checked against its
                    // Reboot enum value. Options not listed in this switch add no difference at
                    // this step.
                    switch (settingsViewModel.RebootOptions)
                    {
                        case RestartOptions.OptionalNeverReboot:
                            if (policy.Reboot != WindowsUpdateInstallationRebootBehavior.WURebehoNever)
                                return true;
                            break;
                        case RestartOptions.OptionalCanRequestReboot:
                            if (policy.Reboot != WindowsUpdateInstallationRebootBehavior.WURebehoAllowWhenRequired)
                                return true;
                            break;
                        case RestartOptions.OptionalAlwaysReboot:
                            if (policy.Reboot != WindowsUpdateInstallationRebootBehavior.WUReboWhenInstalled)
                                return true;
                            break;
                    }
                }

                if (policy.WakeOnLan != settingsViewModel.WakeOnLan) 
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Asks the user whether to save and calls SavePolicy on the editor only on Yes. Any other
        /// answer returns without touching the editor's values.
        /// </summary>
        private async Task SaveUnsavedChanges(PolicySettingsViewModel settingsViewModel)
        {
            var confirmResult = IoC.Get<IMessageManager>().Show(LocalizedStrings.OverviewUpdateView_SaveUnsavedChanges_WouldYouLikeToSaveTheChanges, LocalizedStrings.OverviewUpdateView_SaveUnsavedChanges_UnsavedChanges, MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            if (confirmResult != MessageBoxResult.Yes)
                return;

            await settingsViewModel.SavePolicy();
        }

        /// <summary>
        /// Opens the help article through Process.Start, letting the operating system choose the
        /// handler for the address.
        /// </summary>
        private void OpenHelp()
        {
            var info = new System.Diagnostics.ProcessStartInfo("https://helpcenter.example/hc/articles/508005694192-Security-Update-Godkennung");
            System.Diagnostics.Process.Start(info);
        }
    }
}
