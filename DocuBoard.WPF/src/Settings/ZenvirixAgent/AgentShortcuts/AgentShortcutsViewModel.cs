/*
 * Backs a settings page that lists agent shortcuts together with the conditional assignments
 * attached to each, and saves them in one batch. Initialize loads the customer list, then every
 * shortcut-type assignment, then the shortcuts, and pairs each shortcut with its assignments from
 * that cached list. Customer and site lists sit in AsyncLazy instances that are also handed to the
 * assignment dialog, so each is fetched once and then shared. Shortcuts are deleted on the server
 * at once, but new shortcuts and assignment edits stay in memory until AcceptChanges sends one
 * save request per shortcut.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Castle.Core;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.RestRequests.RmmAgent;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using AsyncContext = Nito.AsyncEx.AsyncContext;

namespace DocuBoard.WPF.Views.Settings.ZenvirixAgent.AgentShortcuts
{
    public sealed class AgentShortcutsViewModel : SettingsPage
    {
        private readonly IAgentShortcutService _agentShortcutService;
        private readonly IMessageManager _messageManager;
        private readonly ICustomerService _customerService;
        private readonly ICustomerSiteService _customerSiteService;
        /// <summary>
        /// Runs LoadCustomerSites on the first GetValueAsync and keeps the result; only the
        /// assignment dialog reads it, so sites are not fetched until a dialog asks for them.
        /// </summary>
        private readonly AsyncLazy<List<CustomerSite>> _customerSitesLazy;
        /// <summary>
        /// Awaited in Initialize, so by the time a dialog receives this lazy its value is normally
        /// already complete.
        /// </summary>
        private readonly AsyncLazy<IList<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>> _customersLazy;
        private readonly IMonConditionalAssignmentService _monConditionalAssignmentService;
        private readonly IWindowManager _windowManager;
        private ObservableCollection<AgentShortcutsModel> _allAgentShortcuts;
        /// <summary>
        /// Every assignment whose parent type is Shortcut, sorted by name; LoadShortcuts and
        /// SelectedShortcut filter it by ParentObjectI3D to find one shortcut's assignments.
        /// </summary>
        private List<MonConditionalAssignment> _assignments;
        private AgentShortcutsModel _selectedShortcut;
        private MonConditionalAssignment _selectedAssignment;
        /// <summary>
        /// Set once in the constructor; it decides whether assignments with no customer can be
        /// edited and is passed into every model built in LoadShortcuts.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;
        private IList<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO> _customers;
        /// <summary>
        /// Filled by LoadShortcuts with customers found on assignments that have no asset
        /// management entries, which are therefore absent from _customers;
        /// CanEditConditionalAssignment checks it.
        /// </summary>
        private List<int> _customersWithoutAssetEntries;

        public AgentShortcutsViewModel(IAuthenticationHandler authenticationHandler, IWindowManager windowManager, ICustomerService customerService, ICustomerSiteService customerSiteService, IMonConditionalAssignmentService monConditionalAssignmentService, IAgentShortcutService agentShortcutService, IMessageManager messageManager) : base(isActualPage: true)
        {
            _windowManager = windowManager;
            _customerService = customerService;
            _customerSiteService = customerSiteService;
            _monConditionalAssignmentService = monConditionalAssignmentService;
            _agentShortcutService = agentShortcutService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.AgentShortcutsViewModel_AgentShortcutsViewModel_Agent_Kurzbefehle;

            Image = new BitmapImage(ResourceLinks.ItPlannerObjectCategory);

            // AsyncContext.Run blocks the constructor until the right check completes; only
            // IsSuccess is kept.
            _hasGlobalCustomerRight = AsyncContext.Run(() => authenticationHandler.HasRight(24090001)).IsSuccess;

            var hasLicense = authenticationHandler.SetRequiredLicenses(Bradefen.Interfaces.Administration.Logins.ApplicationKind.BrimevanPro).HasLicense;
            // The page is enabled only when the right check succeeds and the license is present.
            IsEnabled = AsyncContext.Run(() => authenticationHandler.HasRight(20800083)).IsSuccess && hasLicense;
            // The factory does not run here; the first GetValueAsync call, from Initialize or a
            // dialog, triggers LoadCustomers.
            _customersLazy = new AsyncLazy<IList<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>>(async () =>
            {
                var assets = await LoadCustomers();
                return assets;
            });

            _customerSitesLazy = new AsyncLazy<List<CustomerSite>>(async () =>
            {
                var sites = await LoadCustomerSites();
                return sites;
            });

            InitCommands();
        }

        public override async Task Initialize()
        {
            // Order matters: LoadShortcuts reads both _customers and _assignments, so these two
            // loads must finish before it runs.
            await GetCustomerLazyValue();
            await LoadAssignments();
            await LoadShortcuts();
            await base.Initialize();
        }

        private async Task GetCustomerLazyValue()
        {
            _customers = await _customersLazy.GetValueAsync();
        }

        private async Task LoadShortcuts()
        {
            // On failure the method returns early and AllAgentShortcuts keeps its previous value,
            // which on first load is still null.
            var result = await _agentShortcutService.GetAgentShortcuts(null);

            if (!result.IsSuccess)
            {
                return;
            }

            // Recreated on each load so customers from an earlier load do not build up.
            _customersWithoutAssetEntries = new List<int>();
            AllAgentShortcuts = result.Data.Select(x =>
            {
                var assignments = _assignments.Where(y => y.ParentObjectI3D == x.I3D).ToList();
                // A new list per shortcut, so customers added for one shortcut do not leak into
                // another shortcut's list.
                var customerI3ds = _customers.Select(y => y.I3D).ToList();

                // All returns true for an empty list, so a shortcut with no assignments also takes
                // this path and makes no service call.
                if (assignments.All(assignment => assignment.CustomerI3D == null))
                {
                    return new AgentShortcutsModel(x, assignments, _hasGlobalCustomerRight, customerI3ds);
                }

                // This blocks once per shortcut that has customer-bound assignments. Each result is
                // added to _customersWithoutAssetEntries, so after loading it holds those customers
                // of every shortcut, which CanEditConditionalAssignment then uses.
                var uploadedAssets = AsyncContext.Run(() => _customerService.CheckCustomerForAssetManagementEntries(assignments.Where(customer => customer.CustomerI3D != null).Select(customer => customer.CustomerI3D.Value).ToList()));
                // Example: assignments for customers 5 and 7 where only 7 has no entries yield
                // [7]; 7 is added to both lists, and Distinct below drops it again if it was
                // already among the loaded customers.
                var customersWithoutAssetEntries = uploadedAssets.Data.Where(customer => !customer.hasEntries).Select(customer => customer.customerI3D).ToList();
                _customersWithoutAssetEntries.AddRange(customersWithoutAssetEntries);
                customerI3ds.AddRange(customersWithoutAssetEntries);
                customerI3ds = customerI3ds.Distinct().ToList();

                return new AgentShortcutsModel(x, assignments, _hasGlobalCustomerRight, customerI3ds);
            }).ToObservableCollection();
        }

        private void InitCommands()
        {
            // Each CanExecute predicate reads the current selection, so availability follows
            // SelectedShortcut and SelectedAssignment.
            AddConditionalAssignmentCommand = new DelegateCommand(AddConditionalAssignment, () => SelectedShortcut != null);
            AddNewShortcutCommand = new DelegateCommand(AddNewShortcut);
            // Deletion needs a selected shortcut with a positive I3D; a null selection makes the
            // comparison false.
            DeleteShortcutCommand = new AsyncCommand(DeleteShortcut, () => SelectedShortcut?.I3D > 0);
            DeleteConditionalAssignmentCommand = new DelegateCommand(DeleteConditionalAssignment, CanEditConditionalAssignment);
            EditConditionalAssignmentCommand = new DelegateCommand(EditConditionalAssignment, CanEditConditionalAssignment);
        }

        private void AddNewShortcut()
        {
            // Nothing is sent to the server here; the new item is only saved through
            // AcceptChanges.
            var newItem = new AgentShortcutsModel(string.Empty);
            SelectedShortcut = newItem;
            AllAgentShortcuts.Add(newItem);
        }

        private async Task DeleteShortcut()
        {
            // The message is the shortcut name followed by a localized text; any answer other than
            // Yes cancels.
            var result = _messageManager.Show(SelectedShortcut.Name + LocalizedStrings.AgentShortcutsViewModel_DeleteShortcut__wirklich_löschen_Bitte_beachte, LocalizedStrings.AgentShortcutsViewModel_DeleteShortcut_Kurzbefehl_löschen, MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Unlike other edits, the delete goes to the server right away, and the item leaves
            // the list only after the call succeeds.
            var response = await _agentShortcutService.DeleteAgentShortcut(SelectedShortcut.ToDto());
            if (!response.IsSuccess)
            {
                return;
            }

            // Removes every entry with the selected I3D, not only the selected instance.
            AllAgentShortcuts.RemoveWhere(x => x.I3D == SelectedShortcut.I3D);
        }

        private void DeleteConditionalAssignment()
        {
            var result = _messageManager.Show(
                LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie,
                LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen, MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // The id is read before removal; only an assignment with a positive I3D is also
            // dropped from _assignments, while an unsaved one lives only in the shortcut's list.
            var i3d = SelectedAssignment.I3D;
            SelectedAssignment.IsDisabled = true;
            SelectedShortcut.ConditionalAssignments.Remove(SelectedAssignment);

            if (i3d > 0)
            {
                _assignments.RemoveWhere(x => x.I3D == i3d);
            }
        }

        [DoNotWire]
        public MonConditionalAssignment SelectedAssignment
        {
            get => _selectedAssignment;
            set => Set(ref _selectedAssignment, value);
        }

        [DoNotWire]
        public AgentShortcutsModel SelectedShortcut
        {
            get => _selectedShortcut;
            set
            {
                // Set runs first, so the check below reads the newly chosen shortcut.
                Set(ref _selectedShortcut, value);

                if (SelectedShortcut != null && SelectedShortcut.ConditionalAssignments == null)
                {
                    // A shortcut without an assignment list gets one built from _assignments. An
                    // existing list is kept, so assignments added through the dialog but not yet
                    // in _assignments stay when the shortcut is selected again.
                    SelectedShortcut.ConditionalAssignments = _assignments.EmptyIfNull().Where(x => x.ParentObjectI3D == SelectedShortcut.I3D).ToObservableCollection();
                }
            }
        }

        public ObservableCollection<AgentShortcutsModel> AllAgentShortcuts
        {
            get => _allAgentShortcuts;
            set => Set(ref _allAgentShortcuts, value);
        }

        /// <summary>
        /// No selection gives false. A customer-bound assignment is editable if its customer is
        /// loaded, or else if that customer is in _customersWithoutAssetEntries, for example
        /// customer 7 from LoadShortcuts. An assignment with no customer depends on
        /// _hasGlobalCustomerRight.
        /// </summary>
        private bool CanEditConditionalAssignment()
        {
            if (SelectedAssignment == null)
            {
                return false;
            }

            if (SelectedAssignment.CustomerI3D != null)
            {
                if (!_customers.Select(x => x.I3D).ToList().Contains((int)SelectedAssignment.CustomerI3D))
                {
                    return _customersWithoutAssetEntries.Contains((int)SelectedAssignment.CustomerI3D);
                }
                return true;
            }
            return _hasGlobalCustomerRight;
        }

        private void EditConditionalAssignment()
        {
            // A dialog is resolved from the container on each call; InitEdit is started without
            // awaiting and the window is shown without awaiting, so this method returns at once.
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);
            viewModel.InitEdit(SelectedAssignment, _customersLazy, _customerSitesLazy).Forget();
            _ = _windowManager.ShowWindowAsync(viewModel, null, windowSettings);
        }

        private async Task<IList<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>> LoadCustomers()
        {
            // The localized string is passed as the search argument; only the Data of the response
            // is returned.
            var assets = await _customerService.SearchCustomersWithAssetManagementEntrys(LocalizedStrings.AgentShortcutsViewModel_LoadCustomers_);
            return assets.Data;
        }

        private async Task<List<CustomerSite>> LoadCustomerSites()
        {
            // An empty filter is passed, and each returned DTO is wrapped in a CustomerSite.
            var result = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter());
            var sites = result.Data;
            return sites.Select(dto => new CustomerSite(dto)).ToList();
        }

        private async Task LoadAssignments()
        {
            var uebergebenesAssignment = await _monConditionalAssignmentService.GetMonConditionalAssignments(new Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment.MonConditionalAssignmentFilter
            {
                ParentObjectType = Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment.MonConditionalAssignmentParentType.Shortcut
            });

            // A null or empty response becomes an empty list, so the later Where calls never run
            // on null.
            _assignments = uebergebenesAssignment.EmptyIfNull().Any() ? uebergebenesAssignment.Select(x => new MonConditionalAssignment(x)).OrderBy(x => x.Name).ToList() : new List<MonConditionalAssignment>();
        }

        private void AddConditionalAssignment()
        {
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);
            // The callback adds the created assignment to SelectedShortcut's
            // ConditionalAssignments, not to _assignments, so it is persisted through
            // AcceptChanges.
            viewModel.InitCreate(SelectedShortcut.I3D, Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment.MonConditionalAssignmentParentType.Shortcut, _customersLazy,
                _customerSitesLazy, assignment => { SelectedShortcut.ConditionalAssignments.Add(assignment); }, SelectedShortcut.Name).Forget();

            _ = _windowManager.ShowWindowAsync(viewModel, null, windowSettings);
        }

        public ICommand AddConditionalAssignmentCommand { get; set; }
        public ICommand AddNewShortcutCommand { get; set; }
        public ICommand DeleteShortcutCommand { get; set; }
        public ICommand DeleteConditionalAssignmentCommand { get; set; }
        public ICommand EditConditionalAssignmentCommand { get; set; }

        public override async Task<DocuBoard.Common.Helper.Result> AcceptChanges()
        {
            // Builds one request per shortcut that carries all of its ConditionalAssignments; the
            // service result becomes the page result.
            var requests = AllAgentShortcuts.Select(x =>
                new SaveAgentShortcutRequest
                {
                    AgentShortcut = x.ToDto(),
                    ConditionalAssignments = x.ConditionalAssignments.Select(y => y.ToDto()).ToList()
                }).ToList();

            var result = await _agentShortcutService.SaveOrUpdateAgentShortcuts(requests);
            return result;
        }

        protected override string[] GetTags()
        {
            // Returns three localized tags for this page.
            return new[] { LocalizedStrings.AgentShortcutsViewModel_GetTags_Agent, LocalizedStrings.AgentShortcutsViewModel_GetTags_Verknüpfung, LocalizedStrings.AgentShortcutsViewModel_GetTags_Shortcut };
        }
    }
}
