/*
 * Edits a rule-based monitoring assignment: a tree of filter groups, each with an AND/OR operator
 * and conditions, plus an optional customer and customer-site scope. One of the InitCreate or
 * InitEdit overloads must run before the bound properties are used. Each one sets Assignment and
 * then calls Load, which waits for both lazy lists, builds Customers and selects the stored
 * customer and site. Selecting a customer rebuilds CustomerSites, and both selections write their
 * IDs back into the same Assignment object. Save passes that object to whichever callback the
 * chosen Init overload stored, Cancel restores the snapshot taken by InitEdit, and preview sends a
 * DTO copy to the service.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public sealed class MonEditCheckBundleAssignmentViewModel : Screen
    {
        #region member

        private readonly IWindowManager _windowManager;

        private readonly IMonConditionalAssignmentService _monConditionalAssignmentService;
        private readonly IAuthenticationHandler _authenticationHandler;

        /// <summary>
        /// Set only by the InitCreate overloads; Save invokes it when present.
        /// </summary>
        private Action<MonConditionalAssignment> _addAssignmentToList;
        private List<CustomerSite> _allCustomerSites;
        private MonConditionalAssignment _assignment;
        private BindableCollection<CustomerPreviewDTO> _customers;
        private BindableCollection<CustomerSite> _customerSites;
        private bool _isLoading;
        /// <summary>
        /// Snapshot taken by InitEdit; the UI edits the passed assignment in place, so Cancel
        /// copies this back with FromDto to undo changes.
        /// </summary>
        private MonConditionalAssignmentDTO _oldAssignment;
        private CustomerPreviewDTO _selectedCustomer;
        private CustomerSite _selectedCustomerSite;
        /// <summary>
        /// Set only by the InitEdit overload that takes a callback; Save invokes it when present.
        /// </summary>
        private Action<MonConditionalAssignment> _saveAssignment;

        /// <summary>
        /// Fixed at construction; when true, Load puts a global entry with I3D 0 at the top of
        /// Customers.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;
        private readonly IMessageManager _messageManager;

        #endregion

        public MonEditCheckBundleAssignmentViewModel(IWindowManager windowManager, IMonConditionalAssignmentService monConditionalAssignmentService,
            IAuthenticationHandler authenticationHandler)
        {
            _messageManager = IoC.Get<IMessageManager>();
            _windowManager = windowManager;
            _monConditionalAssignmentService = monConditionalAssignmentService;
            _authenticationHandler = authenticationHandler;

            DisplayName = LocalizedStrings.MonEditCheckBundleAssignmentViewModel_MonEditCheckBundleAssignmentViewModel_RegelbasierteZuweisung;
            CustomerSites = new BindableCollection<CustomerSite>();

            // The async right check is run to completion on its own context, so the constructor
            // blocks until the flag is known.
            _hasGlobalCustomerRight = Nito.AsyncEx.AsyncContext.Run(() =>
                _authenticationHandler.HasRight(24090001)).IsSuccess;

            InitCommands();
        }

        #region Commands

        public ICommand GroupChangeTypeCommand { get; private set; }
        public ICommand AddGroupCommand { get; private set; }
        public ICommand RemoveGroupCommand { get; private set; }
        public ICommand AddConditionCommand { get; private set; }
        public ICommand EditConditionCommand { get; private set; }
        public ICommand RemoveConditionCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand ShowPreviewCommand { get; private set; }

        #endregion


        #region Screen Properties


        public BindableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set => Set(ref _customers, value);
        }

        public CustomerPreviewDTO SelectedCustomer
        {
            get => _selectedCustomer;
            set
            {
                Set(ref _selectedCustomer, value);

                // Both no selection and the global entry (I3D 0) clear the customer scope, so 0 is
                // never stored as a customer ID.
                if (_selectedCustomer == null || _selectedCustomer.I3D == 0)
                    Assignment.CustomerI3D = null;
                else
                    Assignment.CustomerI3D = _selectedCustomer.I3D;

                // The site list is rebuilt on every customer change: an All entry first, then only
                // the sites belonging to the selected customer, sorted by name.
                CustomerSites.Clear();
                CustomerSites.Add(new CustomerSite(LocalizedStrings.All, _selectedCustomer?.I3D ?? 0));
                // Depends on _allCustomerSites, which Load assigns before it first sets
                // SelectedCustomer; setting this earlier would fail on null.
                CustomerSites.AddRange(_allCustomerSites.Where(site => site.CustomerI3D == _selectedCustomer?.I3D)
                    .OrderBy(site => site.Name));
            }
        }

        public BindableCollection<CustomerSite> CustomerSites
        {
            get => _customerSites;
            set => Set(ref _customerSites, value);
        }

        public CustomerSite SelectedCustomerSite
        {
            get => _selectedCustomerSite;
            set
            {
                Set(ref _selectedCustomerSite, value);

                // A null site or one with I3D 0 clears the site scope, the same rule used for
                // customers.
                Assignment.CustomerSiteI3D = _selectedCustomerSite != null && _selectedCustomerSite.I3D != 0
                    ? (int?)_selectedCustomerSite.I3D
                    : null;
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public MonConditionalAssignment Assignment
        {
            get => _assignment;
            set => Set(ref _assignment, value);
        }

        #endregion

        #region Command Handling

        private void InitCommands()
        {
            GroupChangeTypeCommand =
                new DelegateCommand<MonConditionalAssignmentFilterGroup>(GroupChangeType);
            AddGroupCommand =
                new DelegateCommand<MonConditionalAssignmentFilterGroup>(AddGroup);
            RemoveGroupCommand =
                new DelegateCommand<MonConditionalAssignmentFilterGroup>(RemoveGroup);
            AddConditionCommand =
                new AsyncCommand<MonConditionalAssignmentFilterGroup>(AddCondition);
            EditConditionCommand =
                new DelegateCommand<MonConditionalAssignmentFilterCondition>(EditCondition);
            RemoveConditionCommand =
                new DelegateCommand<MonConditionalAssignmentFilterCondition>(RemoveCondition);

            CancelCommand = new DelegateCommand(Cancel);
            // Save can run only while Customers has at least one entry.
            SaveCommand = new DelegateCommand(Save, () => Customers.EmptyIfNull().Any());
            ShowPreviewCommand = new AsyncCommand(ShowPreview);
        }

        private void GroupChangeType(MonConditionalAssignmentFilterGroup group)
        {
            // OR wraps back to AND, and any other value moves to the next enum member, so repeated
            // clicks cycle through the operators and return to AND after OR.
            if (group.LogicalOperationType == LogicalOperationType.OR)
                group.LogicalOperationType = LogicalOperationType.AND;
            else
                group.LogicalOperationType++;
        }

        private void AddGroup(MonConditionalAssignmentFilterGroup parent)
        {
            // New subgroups always start with AND and no conditions.
            parent.Groups.Add(new MonConditionalAssignmentFilterGroup(LogicalOperationType.AND));
        }

        private void RemoveGroup(MonConditionalAssignmentFilterGroup group)
        {
            // The group's parent is not passed in, so removal is tried on the child list of every
            // group in the tree.
            var allGroups = GetAllGroupsRecursive();
            allGroups.ForEach(parent => { parent.Groups.Remove(group); });
        }

        private async Task AddCondition(MonConditionalAssignmentFilterGroup parent)
        {
            // The condition starts with defaults and is added to the parent only if the dialog
            // returns true, so cancelling leaves the tree unchanged.
            var condition = new MonConditionalAssignmentFilterCondition(CheckBundleFilterTarget.Computer,
                CheckBundleFilterType.String,
                LocalizedStrings.Condition, false);

            var viewModel = IoC.Get<MonEditBundleAssignmentConditionViewModel>();
            var settings = WindowSettings.WithSize(600, 450, minWidth: 600, minHeight: 450);

            viewModel.Initialize(condition);

            if (await _windowManager.ShowDialogAsync(viewModel, settings: settings) == true)
                parent.Conditions.Add(condition);
        }

        private void EditCondition(MonConditionalAssignmentFilterCondition condition)
        {
            var viewModel = IoC.Get<MonEditBundleAssignmentConditionViewModel>();
            var settings = WindowSettings.WithSize(900, 509, minWidth: 900, minHeight: 509);

            // The dialog receives the condition object that is already in the tree.
            viewModel.Initialize(condition);

            _windowManager.ShowDialogAsync(viewModel, settings: settings);
        }

        private void RemoveCondition(MonConditionalAssignmentFilterCondition condition)
        {
            // As with RemoveGroup, removal is tried in every group because the owning group is not
            // known.
            var allGroups = GetAllGroupsRecursive();
            allGroups.ForEach(parent => { parent.Conditions.Remove(condition); });
        }

        private List<MonConditionalAssignmentFilterGroup> GetAllGroupsRecursive()
        {
            // Flattens the nested groups under Assignment.Groups into one list.
            return Assignment.Groups.GetAllRecursive(group => group.Groups).ToList();
        }

        private void Cancel()
        {
            // Only InitEdit takes a snapshot; in create mode there is nothing to restore, and the
            // new assignment is never passed to a callback.
            if (_oldAssignment != null)
                Assignment.FromDto(_oldAssignment);

            TryCloseAsync();
        }

        private void Save()
        {
            // Depending on the Init overload used, one or both callbacks may be null; each
            // receives the same Assignment instance.
            _addAssignmentToList?.Invoke(Assignment);
            _saveAssignment?.Invoke(Assignment);
            TryCloseAsync();
        }

        public async Task InitCreate(int parentI3D, MonConditionalAssignmentParentType parentType,
            AsyncLazy<IList<CustomerPreviewDTO>> customersLazy, AsyncLazy<List<CustomerSite>> customerSitesLazy,
            Action<MonConditionalAssignment> addAssignmentToList, string defaultName)
        {
            // Only the parent and default name are set; the customer then comes from Load's
            // default selection, and no site is selected here.
            Assignment = new MonConditionalAssignment(parentI3D, parentType)
            {
                Name = defaultName,
            };

            _addAssignmentToList = addAssignmentToList;

            await Load(customersLazy, customerSitesLazy);
        }

        public async Task InitCreate(MonConditionalAssignment assignment, AsyncLazy<IList<CustomerPreviewDTO>> customersLazy,
            AsyncLazy<List<CustomerSite>> customerSitesLazy, Action<MonConditionalAssignment> addAssignmentToList)
        {
            Assignment = assignment;
            await assignment.LoadAdditionalInfo();
            _addAssignmentToList = addAssignmentToList;

            // The IDs are captured before Load because Load sets SelectedCustomer, whose setter
            // overwrites Assignment.CustomerI3D. For example, with CustomerI3D 5 and the global
            // right, Load selects the global entry and sets CustomerI3D to null; the captured 5 is
            // then used to select the customer again.
            var customerI3D = assignment.CustomerI3D;
            var customerSiteI3D = assignment.CustomerSiteI3D;

            await Load(customersLazy, customerSitesLazy);

            if (customerI3D != null)
            {
                // If the ID is missing from Customers, FirstOrDefault yields null and the setter
                // clears CustomerI3D.
                SelectedCustomer = Customers.FirstOrDefault(x => x.I3D == customerI3D);

                if (customerSiteI3D != null)
                    SelectedCustomerSite = CustomerSites.FirstOrDefault(x => x.I3D == customerSiteI3D);
                else
                    SelectedCustomerSite = CustomerSites.FirstOrDefault();
            }
            else
            {
                // Without a stored customer, the entry Load selected stays selected and the site
                // falls back to the first entry, All.
                SelectedCustomerSite = CustomerSites.FirstOrDefault();
            }
        }

        public async Task InitEdit(MonConditionalAssignment assignment, AsyncLazy<IList<CustomerPreviewDTO>> customersLazy, AsyncLazy<List<CustomerSite>> customerSitesLazy)
        {
            Assignment = assignment;
            await assignment.LoadAdditionalInfo();
            // The snapshot is taken after LoadAdditionalInfo, so Cancel restores the fully loaded
            // state and not a partial one.
            _oldAssignment = assignment.ToDto();

            var customerI3D = assignment.CustomerI3D;
            var customerSiteI3D = assignment.CustomerSiteI3D;

            await Load(customersLazy, customerSitesLazy);

            if (customerI3D != null)
            {
                SelectedCustomer = Customers.FirstOrDefault(x => x.I3D == customerI3D);

                if (customerSiteI3D != null)
                    SelectedCustomerSite = CustomerSites.FirstOrDefault(x => x.I3D == customerSiteI3D);
                else
                    SelectedCustomerSite = CustomerSites.FirstOrDefault();
            }
            else
            {
                SelectedCustomerSite = CustomerSites.FirstOrDefault();
            }
        }

        /// <summary>
        /// Stores the save callback and then runs the normal edit initialization.
        /// </summary>
        public Task InitEdit(MonConditionalAssignment assignment, AsyncLazy<IList<CustomerPreviewDTO>> customersLazy,
            AsyncLazy<List<CustomerSite>> customerSitesLazy,
            Action<MonConditionalAssignment> saveAssignment)
        {
            _saveAssignment = saveAssignment;

            return InitEdit(assignment, customersLazy, customerSitesLazy);
        }

        private async Task Load(AsyncLazy<IList<CustomerPreviewDTO>> customersLazy, AsyncLazy<List<CustomerSite>> customerSitesLazy)
        {
            // Both lazy values are requested before the await, so they load at the same time while
            // IsLoading is true.
            var customers = customersLazy.GetValueAsync();
            var customerSites = customerSitesLazy.GetValueAsync();
            IsLoading = true;
            await Task.WhenAll(customers, customerSites);
            IsLoading = false;
            // Must be assigned before SelectedCustomer is set below, because that setter filters
            // this list.
            _allCustomerSites = customerSites.Result;

            if (_hasGlobalCustomerRight)
            {
                Customers = new BindableCollection<CustomerPreviewDTO>
                {
                    new CustomerPreviewDTO
                    {
                        I3D = 0,
                        Name = LocalizedStrings.MonEditCheckBundleAssignmentViewModel_Load_Global,
                    },
                };
            }
            else
            {
                Customers = new BindableCollection<CustomerPreviewDTO>();
            }

            // Customers are sorted by name after the optional global entry, so the default
            // selection is the global entry when the user holds the right, and otherwise the first
            // customer alphabetically.
            Customers.AddRange(customers.Result.OrderBy(customer => customer.Name));
            SelectedCustomer = Customers.FirstOrDefault();
        }

        private async Task ShowPreview()
        {
            try
            {
                // The I3D is cleared only on the DTO copy, so Assignment keeps its own ID while
                // the service receives the current, possibly unsaved, groups and conditions.
                var assignmentDtoTransient = Assignment.ToDto();
                assignmentDtoTransient.I3D = 0;
                var devices = await _monConditionalAssignmentService.GetAssignedDevicesByConditionalAssignment(assignmentDtoTransient);
                var viewModel = IoC.Get<MonConditionalAssignmentDeviceListViewModel>();
                viewModel.Initialize(devices, Customers.ToList());
                var settings = WindowSettings.WithSize(750, 500, minWidth: 420, minHeight: 430);

                 // Opened as a non-modal window, so the editor stays usable while the preview is
                 // open.
                 await _windowManager.ShowWindowAsync(viewModel, settings: settings);
            }
            catch (Exception)
            {
                // Any failure in the service call or in opening the window ends here and shows one
                // generic error message.
                _messageManager.ShowError(LocalizedStrings.MonEditCheckBundleAssignmentViewModel_ShowPreview_Error);
            }
        }

        #endregion
    }
}
