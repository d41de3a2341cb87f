/*
 * Loads customers, customer sites, notification settings and both kinds of existing customer
 * assignments, then shows them as a customer tree beside a row of assignment tabs for the selected
 * node. Activation calls LoadAllData, which fetches everything in parallel. It builds the tree,
 * and then builds one cached set of tabs per tree node, keyed by customer or site I3D. Selecting a
 * tree node swaps the cached tabs into TabItems, so edits made in the tabs persist while the user
 * moves between nodes or searches. Saving reads every cached tab, deletes loaded assignments that
 * are no longer selected, writes the selections in batches of 50, and reloads.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonActivityFeed;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs.MonActivityDirektory;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.Monitoring.Notifications;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Notification;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment
{
    /// <summary>
    /// Screen for assigning notification settings to the global scope, to customers and to customer
    /// sites. Initialize must run before the first activation, because loading and saving write
    /// WaitContent and IsLoading on the parent.
    /// </summary>
    public class NotificationSettingsAssignmentViewModel : Screen
    {
        private NotificationSettingsViewModel _parent;

        private int _selectedIndex;

        /// <summary>
        /// Customers returned by the asset-management customer search; one tree node is built per
        /// entry.
        /// </summary>
        private IList<CustomerPreviewDTO> _customers;

        private List<CustomerSiteDTO> _customerSites;

        private List<MonCheckNotificationSettingDTO> _allNotificationSettings;

        /// <summary>
        /// Device types in the order their tabs appear; each node gets one tab per entry, followed
        /// by the activity-feed tab.
        /// </summary>
        private List<MonCheckDeviceType> _deviceTypes;

        private bool _isLoaded;

        private BindableCollection<TreeItemViewModel> _treeItems;

        private TreeItemViewModel _selectedTreeItem;

        private string _searchText;

        private BindableCollection<MonCheckNotificationSettingAssignmentBaseTabControlItem> _tabItems;

        /// <summary>
        /// Cached tabs for the global node (key 0) and each customer node (key customer I3D). The
        /// tab view models hold the user's selections until a save or reload, so they are reused
        /// instead of rebuilt on navigation.
        /// </summary>
        private readonly Dictionary<int, List<MonCheckNotificationSettingAssignmentBaseTabControlItem>> _allOpenedCustomerTabsTabItems;

        /// <summary>
        /// Cached tabs for site-level nodes, keyed through GetSiteTabKey.
        /// </summary>
        private readonly Dictionary<int, List<MonCheckNotificationSettingAssignmentBaseTabControlItem>>
            _allOpenedCustomerSiteTabsTabItems;

        /// <summary>
        /// Check assignments as loaded at the last refresh; saving matches selections against this
        /// list to reuse I3Ds and to find deletions.
        /// </summary>
        private List<MonCheckNotificationSettingCustomerAssignmentDTO> _allNotificationAssignments;

        /// <summary>
        /// Activity-feed assignments as loaded at the last refresh, used the same way as the check
        /// assignments during a save.
        /// </summary>
        private List<MonActivityFeedNotificationSettingCustomerAssignmentDTO> _allNotifivationActivityFeedAssignment;

        public NotificationSettingsAssignmentViewModel()
        {
            IsLoaded = false;
            TreeItems = new BindableCollection<TreeItemViewModel>();
            TabItems = new BindableCollection<MonCheckNotificationSettingAssignmentBaseTabControlItem>();

            _allOpenedCustomerTabsTabItems = new Dictionary<int, List<MonCheckNotificationSettingAssignmentBaseTabControlItem>>();

            _allOpenedCustomerSiteTabsTabItems = new Dictionary<int, List<MonCheckNotificationSettingAssignmentBaseTabControlItem>>();

            InitiateCommands();
        }

        public bool IsLoaded
        {
            get => _isLoaded;
            set => Set(ref _isLoaded, value);
        }

        public int SelectedIndex
        {
            get => _selectedIndex; 
            set => Set(ref _selectedIndex, value);
        }

        public BindableCollection<TreeItemViewModel> TreeItems
        {
            get => _treeItems;
            set
            {
                Set(ref _treeItems, value);
            }
        }

        /// <summary>
        /// Choosing a node loads its cached tabs through SetTabItem. Null or an unrecognised node
        /// type matches no branch, so TabItems keeps its previous content.
        /// </summary>
        public TreeItemViewModel SelectedTreeItem
        {
            get => _selectedTreeItem;
            set
            {
                _selectedTreeItem = value;

                if (value is MonCheckGlobalCustomerTreeItemViewModel)
                {
                    SetTabItem(0);
                }

                if (value is MonCheckCustomerTreeItemViewModel monCheckCustomerTreeItemViewModel)
                {
                    SetTabItem(monCheckCustomerTreeItemViewModel.Customer.I3D);
                }

                if (value is MonCheckNoCustomerSiteTreeItemViewModel monCheckNoCustomerSiteTreeItemViewModel)
                {
                    SetTabItem(monCheckNoCustomerSiteTreeItemViewModel.Customer.I3D, 0);
                }

                if (value is MonCheckCustomerSiteTreeItemViewModel monCheckCustomerSiteTreeItemViewModel)
                {
                    SetTabItem(monCheckCustomerSiteTreeItemViewModel.CustomerSite.CustomerI3D, monCheckCustomerSiteTreeItemViewModel.CustomerSite.I3D);
                }
                
                // The value is assigned directly rather than through Set, so the change
                // notification is raised even when the same node is chosen again.
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Every change rebuilds the full tree and then filters it; the tab cache is left
        /// untouched, so unsaved selections survive a search.
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                Set(ref _searchText, value);
                DoSearch();
            }
        }

        public BindableCollection<MonCheckNotificationSettingAssignmentBaseTabControlItem> TabItems
        {
            get => _tabItems; 
            set => Set(ref _tabItems, value);
        }

        public ICommand ClearSearchTextCommand { get; private set; }

        public ICommand SaveAssignmentsCommand { get; private set; }

        public void Initialize(NotificationSettingsViewModel parent)
        {
            _parent = parent;
        }

        private void InitiateCommands()
        {
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
            SaveAssignmentsCommand = new AsyncCommand(SaveAssignments);
        }

        /// <summary>
        /// Loads only on the first activation; later activations keep the current tree and any
        /// unsaved tab edits.
        /// </summary>
        protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
        {
            if (IsLoaded)
                return;

            await LoadAllData();
        }

        /// <summary>
        /// Shows the parent's loading overlay before loading; LoadData itself only clears the
        /// overlay at the end.
        /// </summary>
        public async Task LoadAllData()
        {
            _parent.WaitContent = LocalizedStrings.LadeDaten;
            _parent.IsLoading = true;
            await LoadData();
        }

        /// <summary>
        /// The five requests are started together and awaited with Task.WhenAll, so reading Result
        /// afterwards does not block. If any request faults, the await throws before any field is
        /// assigned, and the earlier data stays in place.
        /// </summary>
        public async Task LoadData()
        {
            var customersGetTask = Caliburn.Micro.IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();
            var customerSitesGetTask = Caliburn.Micro.IoC.Get<ICustomerSiteService>().GetCustomerSites(new CustomerSiteFilter());
            var notificationSettingsGetTask = Caliburn.Micro.IoC.Get<IMonCheckNotificationSettingsService>()
                .GetNotificationSettings(new MonCheckNotificationSettingsFilter());
            var notificationSettingAssignmentsGetTask = Caliburn.Micro.IoC.Get<IMonCheckNotificationSettingsService>()
                .GetMonCheckNotificationSettingsCustomerAssignments(new MonCheckNotificationSettingsCustomerAssignmentsFilter());
            var notificationActivityFeedAssignmentGetTask = Caliburn.Micro.IoC.Get<IMonCheckNotificationSettingsService>()
                .GetMonActivityFeedNotificationAssignmentByFilter(new MonActivityFeedNotificationSettingCustomerAssignmentFilter());
            await Task.WhenAll(customersGetTask, customerSitesGetTask, notificationSettingsGetTask, notificationSettingAssignmentsGetTask, notificationActivityFeedAssignmentGetTask);

            _customers = customersGetTask.Result.Data;
            _customerSites = customerSitesGetTask.Result.Data;
            _allNotificationSettings = notificationSettingsGetTask.Result.Data;
            _allNotificationAssignments =
                notificationSettingAssignmentsGetTask.Result.Data;
            _allNotifivationActivityFeedAssignment = notificationActivityFeedAssignmentGetTask.Result.Data;

            _deviceTypes = new List<MonCheckDeviceType>()
            {
                MonCheckDeviceType.Agentchecktype,
                MonCheckDeviceType.Snmp,
                MonCheckDeviceType.Port,
                MonCheckDeviceType.Ssh
            };

            // The tree must exist before CreateTabItems, which walks TreeItems to decide which tab
            // sets to build.
            CreateTree();

            CreateTabItems();
            _parent.IsLoading = false;
            IsLoaded = true;
            // Selecting the first node, the global one, fills TabItems. This assignment runs only
            // after the cache is built, because SetTabItem returns early while the cache is empty.
            SelectedTreeItem = TreeItems.FirstOrDefault();
        }

        public void ClearSearchText()
        {
            SearchText = null;
        }

        /// <summary>
        /// Rebuilds the unfiltered tree: the global node first, then one node per customer inserted
        /// in order of DisplayText. Each customer node receives the complete site list and builds
        /// its own children from it.
        /// </summary>
        private void CreateTree()
        {
            TreeItems.Clear();
            var globalMonCheckCustomerTreeItemViewModel = Caliburn.Micro.IoC.Get<MonCheckGlobalCustomerTreeItemViewModel>();
            TreeItems.Add(globalMonCheckCustomerTreeItemViewModel);

            foreach (var customer in _customers)
            {
                var monCheckCustomerTreeItemViewModel = Caliburn.Micro.IoC.Get<MonCheckCustomerTreeItemViewModel>();
                monCheckCustomerTreeItemViewModel.Initialize(customer, _customerSites);
                TreeItems.AddSorted(monCheckCustomerTreeItemViewModel, f => (f.DisplayText));
            }
        }

        private void DoSearch()
        {
            CreateTree();
            FilterList();
        }

        /// <summary>
        /// Filtering works on copies made with ToList, because nodes are removed from the
        /// collections being walked. A child stays if its own text or its parent's text contains
        /// the search text, ignoring case. A top-level node is removed only when its own text does
        /// not match and no children remain. For example, with the search "berg", the customer
        /// "Bergmann" keeps all of its sites, while the customer "Alpha" keeps only a site named
        /// "Heidelberg". A customer with no matching site is dropped.
        /// </summary>
        private void FilterList()
        {
            if (string.IsNullOrWhiteSpace(SearchText)) return;

            foreach (var customerItem in TreeItems.ToList())
            {
                foreach (var customerSite in customerItem.Children.ToList())
                {
                    if (!customerSite.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                        !customerSite.Parent.DisplayText.ToLower().Contains(SearchText.ToLower()))
                        customerItem.Children.Remove(customerSite);
                }

                if (!customerItem.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                    customerItem.Children.IsEmpty())
                    TreeItems.Remove(customerItem);
            }
        }

        /// <summary>
        /// Both caches are emptied first, so any tab selections that were not saved are discarded
        /// on every load. Tab sets are built from the tree at load time, which is unfiltered, so
        /// every customer and site gets its own tab set.
        /// </summary>
        private void CreateTabItems()
        {
            _allOpenedCustomerTabsTabItems.Clear();
            _allOpenedCustomerSiteTabsTabItems.Clear();

            foreach (var treeItem in TreeItems)
            {
                if (treeItem is MonCheckGlobalCustomerTreeItemViewModel)
                {
                    CreateTabControl(0);
                }

                if (treeItem is MonCheckCustomerTreeItemViewModel monCheckCustomerTreeItemViewModel)
                {
                    CreateTabControl(monCheckCustomerTreeItemViewModel.Customer.I3D);
                }

                foreach (var child in treeItem.Children)
                {
                    if (child is MonCheckNoCustomerSiteTreeItemViewModel monCheckNoCustomerSiteTreeItemViewModel)
                    {
                        CreateTabControl(monCheckNoCustomerSiteTreeItemViewModel.Customer.I3D, 0);
                    }
                    
                    if (child is MonCheckCustomerSiteTreeItemViewModel monCheckCustomerSiteTreeItemViewModel)
                    {
                        CreateTabControl(monCheckCustomerSiteTreeItemViewModel.CustomerSite.CustomerI3D,
                            monCheckCustomerSiteTreeItemViewModel.CustomerSite.I3D);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one check tab per device type plus one activity-feed tab. The check tabs receive
        /// only settings of type MonCheckNotification and the activity-feed tab only settings of
        /// type ActivityNotification. Every tab also receives the full loaded assignment list for
        /// its kind, so it can show the current selections.
        /// </summary>
        private void CreateTabControl(int customerI3D, int? customerSiteI3D = null)
        {
            var tabItems = new List<MonCheckNotificationSettingAssignmentBaseTabControlItem>();

            foreach (var deviceType in _deviceTypes)
            {
                var tabItem = new MonCheckNotificationSettingAssigntmentTabControlItem()
                {
                    DeviceType = deviceType,
                    ViewModel = new MonCheckNotificationAssignmentTabViewModel(),
                };

                tabItem.ViewModel.Initialize(deviceType, customerI3D,
                    customerSiteI3D,
                    _allNotificationSettings.Where(x =>
                        x.NotificationType == NotificationType.MonCheckNotification).ToList() ?? new List<MonCheckNotificationSettingDTO>(),
                    _allNotificationAssignments);

                tabItems.Add(tabItem);
            }

            var activityFeedTab = new MonCheckNotificationSettingAssignmentActivityFeedItem()
            {
                Header = LocalizedStrings.MonActivityItem,
                ViewModel = new MonCheckNotificationActivityFeedViewModel()
            };

            activityFeedTab.ViewModel.Initialize(customerI3D,
                customerSiteI3D,
                _allNotificationSettings.Where(x =>
                    x.NotificationType == NotificationType.ActivityNotification).ToList() ?? new List<MonCheckNotificationSettingDTO>(),
                _allNotifivationActivityFeedAssignment);

            tabItems.Add(activityFeedTab);

            if (!customerSiteI3D.HasValue)
            {
                // Tabs are cached per customer I3D when no site is given, and per site I3D
                // otherwise. A customer's "no site" entry, created with site 0, is keyed by the
                // negated customer I3D so entries of different customers stay apart.
                _allOpenedCustomerTabsTabItems[customerI3D] = new List<MonCheckNotificationSettingAssignmentBaseTabControlItem>(tabItems);
                return;
            }

            // A copy of the list is stored, so later changes to the local list do not alter the
            // cache.
            _allOpenedCustomerSiteTabsTabItems[GetSiteTabKey(customerI3D, customerSiteI3D.Value)] = new List<MonCheckNotificationSettingAssignmentBaseTabControlItem>(tabItems);
        }

        /// <summary>
        /// For example, customer 42 with site 0 gives key -42, and customer 42 with site 7 gives
        /// key 7.
        /// </summary>
        private static int GetSiteTabKey(int customerI3D, int customerSiteI3D)
        {
            return customerSiteI3D == 0 ? -customerI3D : customerSiteI3D;
        }

        /// <summary>
        /// The cached tab instances themselves are put into TabItems, so the selections made in
        /// them remain after the user leaves the node. The dictionary indexers throw
        /// KeyNotFoundException when no tabs were built for the requested key.
        /// </summary>
        private void SetTabItem(int customerI3D, int? customerSiteI3D = null)
        {
            TabItems.Clear();
            if (!_allOpenedCustomerTabsTabItems.Any() || !_allOpenedCustomerSiteTabsTabItems.Any())
                return;

            if (!customerSiteI3D.HasValue)
            {
                TabItems.AddRange(_allOpenedCustomerTabsTabItems[customerI3D]);
            }
            else
            {
                TabItems.AddRange(_allOpenedCustomerSiteTabsTabItems[GetSiteTabKey(customerI3D, customerSiteI3D.Value)]);

            }

            // Resetting the index shows the first device tab for each node instead of keeping the
            // previous node's tab position.
            SelectedIndex = 0;
        }

        /// <summary>
        /// Builds DTOs from every cached tab, not just the visible one, so edits on nodes that are
        /// no longer selected are saved too. Rows without a selected setting produce no DTO.
        /// </summary>
        private async Task SaveAssignments()
        {
            _parent.WaitContent = LocalizedStrings.NotificationSettingsAssignmentViewModel_SaveAssignments_Speichervorgang;
            _parent.IsLoading = true;
            var listToSave = new List<MonCheckNotificationSettingCustomerAssignmentDTO>();
            var allOpenItems = new List<MonCheckNotificationSettingAssignmentBaseTabControlItem>();
            var listToSaveActivitFeed = new List<MonActivityFeedNotificationSettingCustomerAssignmentDTO>();


            foreach (var tab in _allOpenedCustomerTabsTabItems.Values)
            {
                allOpenItems.AddRange(tab);
            }

            foreach (var tab in _allOpenedCustomerSiteTabsTabItems.Values)
            {
                allOpenItems.AddRange(tab);
            }

            foreach (var monCheckNotificationSettingAssignmentBaseTabControlItem in allOpenItems)
            {
                if (monCheckNotificationSettingAssignmentBaseTabControlItem is MonCheckNotificationSettingAssigntmentTabControlItem monCheckNotificationSettingAssigntmentTabControlItem)
                {
                    foreach (var monCheckNotificationChecktypeSettingAssignmentModel in monCheckNotificationSettingAssigntmentTabControlItem
                                 .ViewModel.CheckTypeSettingAssignments.Where(x => x.SelectedSetting != null).ToList())
                    {
                        var newItem = new MonCheckNotificationSettingCustomerAssignmentDTO();
                        newItem.NotificationSettingI3D = monCheckNotificationChecktypeSettingAssignmentModel.SelectedSetting.I3D;
                        newItem.CheckType = monCheckNotificationChecktypeSettingAssignmentModel.CheckType;
                        newItem.DeviceType = monCheckNotificationChecktypeSettingAssignmentModel.DeviceType;

                        // A tab with customer 0 belongs to the global node, so CustomerI3D and
                        // CustomerSiteI3D stay unset. This matches the way global assignments are
                        // looked up in the next step.
                        if (monCheckNotificationSettingAssigntmentTabControlItem.ViewModel.CustomerI3D != 0)
                        {
                            newItem.CustomerI3D = monCheckNotificationSettingAssigntmentTabControlItem.ViewModel.CustomerI3D;
                            
                            if (monCheckNotificationSettingAssigntmentTabControlItem.ViewModel.CustomerSiteI3D.HasValue)
                            {
                                newItem.CustomerSiteI3D =
                                    monCheckNotificationSettingAssigntmentTabControlItem.ViewModel.CustomerSiteI3D;
                            }
                        }

                        // Reuses the I3D of a loaded assignment with the same customer, site,
                        // device type and check type, so the save updates that row. Without a
                        // match, I3D 0 marks a new row. For example, if Snmp with a given check
                        // type for customer 42 was loaded as I3D 15, selecting any setting for it
                        // again yields I3D 15.
                        newItem.I3D = _allNotificationAssignments.FirstOrDefault(x => x is not null && x.CustomerI3D == newItem.CustomerI3D && x.CustomerSiteI3D == newItem.CustomerSiteI3D && x.DeviceType == newItem.DeviceType && x.CheckType == newItem.CheckType)?.I3D ?? 0;
                        listToSave.Add(newItem);
                    }

                    continue;
                }

                // Activity-feed selections are matched on customer, site and activity kind only,
                // since they carry no device or check type.
                if (monCheckNotificationSettingAssignmentBaseTabControlItem is MonCheckNotificationSettingAssignmentActivityFeedItem monCheckNotificationSettingAssignmentActivityFeedItem)
                {
                    foreach (var monCheckNotificationChecktypeSettingActifityFeedModel in 
                             monCheckNotificationSettingAssignmentActivityFeedItem
                                 .ViewModel.ActivityKindSettingAssignments.Where(x => x.SelectedSetting != null).ToList())
                    {
                        var newItem = new MonActivityFeedNotificationSettingCustomerAssignmentDTO();
                        newItem.NotificationSettingI3D = monCheckNotificationChecktypeSettingActifityFeedModel.SelectedSetting.I3D;
                        newItem.ActivityKind = monCheckNotificationChecktypeSettingActifityFeedModel.ActivityKind;

                        if (monCheckNotificationSettingAssignmentActivityFeedItem.ViewModel.CustomerI3D != 0)
                        {
                            newItem.CustomerI3D = monCheckNotificationSettingAssignmentActivityFeedItem.ViewModel.CustomerI3D;
                            
                            if (monCheckNotificationSettingAssignmentActivityFeedItem.ViewModel.CustomerSiteI3D.HasValue)
                            {
                                newItem.CustomerSiteI3D =
                                    monCheckNotificationSettingAssignmentActivityFeedItem.ViewModel.CustomerSiteI3D;
                            }
                        }

                        newItem.I3D = _allNotifivationActivityFeedAssignment.FirstOrDefault(x => x is not null && x.CustomerI3D == newItem.CustomerI3D && x.CustomerSiteI3D == newItem.CustomerSiteI3D && x.ActivityKind == newItem.ActivityKind)?.I3D ?? 0;
                        listToSaveActivitFeed.Add(newItem);
                    }
                }
            }

            // A selection that matches an assignment loaded at the last refresh keeps its I3D and
            // is updated in place; only the loaded assignments that no tab selects any more are
            // deleted, and then everything currently selected in any tab is written back.
            var toDelete = _allNotificationAssignments.Select(x => x.I3D).Except(listToSave.Select(x => x.I3D)).ToList();

            if (toDelete.Any())
            {
                // Deletes are sent in batches of 50 IDs per call. For example, 120 old assignments
                // make three calls of 50, 50 and 20. The first failing batch shows an error and
                // ends the save, so only dropped assignments are gone and nothing new is written.
                foreach(var batch in toDelete.Batch(50))
            {
                var result = await IoC.Get<IMonCheckNotificationSettingsService>().DeleteMonCheckNotificationSettingsCustomerAssignments(
                    new MonCheckNotificationSettingsCustomerAssignmentsFilter()
                    {
                        I3Ds = batch
                    });

                if (result.IsError)
                {
                    IoC.Get<IMessageManager>().ShowError(
                        $"{string.Format(LocalizedStrings.MonBundleToDevicesViewModel_Save_BeimLöschenDerAltenZuweisungenIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message)}",
                        LocalizedStrings.Error, 
                        MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
            }
            }

            // Applies the same set difference to the activity-feed assignments. These deletes run
            // only after every check-assignment delete batch has succeeded.
            var toDeleteActivityFeed = _allNotifivationActivityFeedAssignment.Select(x => x.I3D).Except(listToSaveActivitFeed.Select(x => x.I3D)).ToList();
            if (toDeleteActivityFeed.Any())
            {
                foreach(var batch in toDeleteActivityFeed.Batch(50))
                {
                var resultActivityFeed =
                    await IoC.Get<IMonCheckNotificationSettingsService>().DeleteMonActivityFeedNotificationAssignments(
                        new MonActivityFeedNotificationSettingCustomerAssignmentFilter()
                        {
                            I3Ds = batch
                        });

                if (resultActivityFeed.IsError)
                {
                    IoC.Get<IMessageManager>().ShowError(
                        $"{string.Format(LocalizedStrings.MonBundleToDevicesViewModel_Save_BeimLöschenDerAltenZuweisungenIstFolgenderFehlerAufgetreten01, Environment.NewLine, resultActivityFeed.Message)}",
                        LocalizedStrings.Error, 
                        MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
                }
            }

            // The selected assignments are written in batches of 50. A failure stops the remaining batches,
            // and the activity-feed inserts after it are not attempted.
            if (listToSave.Any())
            {
                foreach (var itemList in listToSave.Batch(50))
                {
                    var result = await IoC.Get<IMonCheckNotificationSettingsService>()
                        .SaveOrUpdateMonCheckNotificationSettingsCustomerAssignments(itemList.ToList());

                    if (result.IsError)
                    {
                        IoC.Get<IMessageManager>().ShowError(
                            $"{string.Format(LocalizedStrings.NotificationSettingsAssignmentViewModel_SaveAssignments_BeimSpeichernDerZuweisungenDerVorlagenIstEinFehlerAufgetreten01, Environment.NewLine, result.Message)}",
                            LocalizedStrings.Error, 
                            MessageBoxButton.OK, MessageBoxImage.Error);

                        return;
                    }
                }
            }
            
            // Activity-feed selections are written last, and only after every check-assignment
            // batch has succeeded.
            if (listToSaveActivitFeed.Any())
            {
                foreach (var itemList in listToSaveActivitFeed.Batch(50))
                {
                    var result = await IoC.Get<IMonCheckNotificationSettingsService>()
                        .SaveOrUpdateMonActivityFeedNotificationAssignments(itemList.ToList());

                    if (result.IsError)
                    {
                        IoC.Get<IMessageManager>().ShowError(
                            $"{string.Format(LocalizedStrings.NotificationSettingsAssignmentViewModel_SaveAssignments_BeimSpeichernDerZuweisungenDerVorlagenIstEinFehlerAufgetreten01, Environment.NewLine, result.Message)}",
                            LocalizedStrings.Error, 
                            MessageBoxButton.OK, MessageBoxImage.Error);

                        return;
                    }
                }
            }

            // The overlay is cleared only on this success path; the error paths return before
            // reaching it.
            _parent.IsLoading = false;

            IoC.Get<IMessageManager>().Show(
                LocalizedStrings.NotificationSettingsAssignmentViewModel_SaveAssignments_DasSpeichernDerZuweisungenDerVorlagenWarErfolgreich,
                LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernErfolgreich,
                MessageBoxButton.OK,
                MessageBoxImage.Asterisk
            );

            // Reloading replaces both loaded assignment lists with the server state, so a
            // following save matches against the new I3Ds. It also rebuilds the tree and the tab
            // cache and selects the first node again.
            await LoadData();
        }
    }
}
