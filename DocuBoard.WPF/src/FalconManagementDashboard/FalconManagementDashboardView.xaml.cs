/*
 * Hosts the view and view model of a dashboard that lists Falcon agent rollout groups, each with
 * the conditional assignments whose parent is that group. DoInitialize loads groups and
 * assignments from two services and joins them, and Save sends only the changed groups and then
 * reloads everything. Groups are added locally, and a deleted group is removed on the server only
 * if it has a positive I3D. Assignments are created, copied and edited in a separate dialog that
 * receives the customer and site lists, which this view model loads lazily and shares. Commands
 * are enabled by whether a group or an assignment is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Mvvm.UI;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.FalconSecure;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Bundle;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm.Native;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.FalconManagementDashboard;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.FalconManagementDashboard
{
    public partial class FalconManagementDashboardView : UserControl
    {
        public FalconManagementDashboardView()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Selection drives the commands: SelectedFalconRolloutGroup is the target of group deletion
    /// and of new assignments, and SelectedConditionalAssignment is the target of copy, edit and
    /// delete.
    /// </summary>
    public class FalconManagementDashboardViewModel : RiverViewModel
    {
        private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
        /// <summary>
        /// Each AsyncLazy runs its factory at most once, and the resulting task is shared by
        /// LoadCustomersAndSites and every dialog opened from here, so the customer and site
        /// services are queried only once per view model.
        /// </summary>
        private readonly AsyncLazy<List<CustomerSite>> _customerSitesLazy;
        private readonly AsyncLazy<IList<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>> _customersLazy;
        private readonly bool _hasGlobalCustomerRight;

        private readonly IFalconAgentRolloutGroupService _falconAgentRolloutGroupService;
        private readonly Caliburn.Micro.IWindowManager _windowManager;
        private ObservableCollection<FalconRolloutGroup> _falconRolloutGroups;

        private MonConditionalAssignment _selectedConditionalAssignment;
        private FalconRolloutGroup _selectedFalconRolloutGroup;

        public FalconManagementDashboardViewModel(IMessageManager messageManager,
            IFalconAgentRolloutGroupService falconAgentRolloutGroupService, IAuthenticationHandler authenticationHandler,
            IMonConditionalAssignmentService conditionalAssignmentService, Caliburn.Micro.IWindowManager windowManager,
            ICustomerSiteService customerSiteService, ICustomerService customerService) : base(messageManager,
            LocalizedStrings.FalconManagementDashboardViewModel_Falcon_Management_Dashboard,
            WindowSettingsHelper.Medium, true)
        {
            _conditionalAssignmentService = conditionalAssignmentService;
            _windowManager = windowManager;
            _falconAgentRolloutGroupService = falconAgentRolloutGroupService;
            // Waits synchronously for the right check, so the constructor does not return until it
            // completes; only IsSuccess of the result is kept.
            _hasGlobalCustomerRight = authenticationHandler.HasRight(24090001).GetAwaiter().GetResult().IsSuccess;
            _customersLazy = new AsyncLazy<IList<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>>(
                async () =>
                {
                    var customers = await customerService.SearchCustomersWithAssetManagementEntrys();
                    return customers.Data;
                });
            _customerSitesLazy = new AsyncLazy<List<CustomerSite>>(async () =>
            {
                var customerSites = await customerSiteService.GetCustomerSites(new CustomerSiteFilter());
                // Each site DTO from the service is wrapped in a CustomerSite model.
                return customerSites.Data.Select(x => new CustomerSite(x)).ToList();
            });
            // Started without awaiting, so the constructor returns at once, and Customers and
            // CustomerSites stay null until both loads have finished.
            LoadCustomersAndSites().Forget();
        }

        public ICommand AddCommand { get; set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand AddConditionalAssignmentCommand { get; set; }
        public ICommand CopyConditionalAssignmentCommand { get; set; }
        public ICommand EditConditionalAssignmentCommand { get; set; }
        public ICommand DeleteConditionalAssignmentCommand { get; set; }

        public ObservableCollection<FalconRolloutGroup> FalconRolloutGroups
        {
            get => _falconRolloutGroups;
            set => Set(ref _falconRolloutGroups, value);
        }

        public FalconRolloutGroup SelectedFalconRolloutGroup
        {
            get => _selectedFalconRolloutGroup;
            set => Set(ref _selectedFalconRolloutGroup, value);
        }


        public MonConditionalAssignment SelectedConditionalAssignment
        {
            get => _selectedConditionalAssignment;
            set => Set(ref _selectedConditionalAssignment, value);
        }

        public Caliburn.Micro.BindableCollection<CustomerSite> CustomerSites { get; set; }
        public Caliburn.Micro.BindableCollection<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO> Customers { get; set; }

        protected override async Task DoInitialize()
        {
            var falconAgentRolloutGroups = await _falconAgentRolloutGroupService.GetFalconRolloutGroups();
            // One call fetches the assignments for all groups, limited to those whose parent type
            // is the Falcon agent rollout.
            var conditionalAssignments = await _conditionalAssignmentService.GetMonConditionalAssignments(
                new MonConditionalAssignmentFilter
                {
                    ParentObjectType = MonConditionalAssignmentParentType.FalconAgentRollout
                });

            // Each group receives the assignments whose ParentObjectI3D equals its I3D; for
            // example, a group with I3D 7 gets every fetched assignment with ParentObjectI3D 7,
            // and an assignment that matches no group is not shown. Groups are sorted by name
            // descending, so "B" comes before "A".
            FalconRolloutGroups = falconAgentRolloutGroups.Select(x => new FalconRolloutGroup(x,
                    conditionalAssignments.Where(y => y.ParentObjectI3D == x.I3D)
                        .Select(y => new MonConditionalAssignment(y)).ToList()))
                .OrderByDescending(x => x.Name).ToObservableCollection();

            // With no groups the selection is null, which disables the commands guarded by
            // SelectedGroupIsNotDefault.
            SelectedFalconRolloutGroup = FalconRolloutGroups.FirstOrDefault();
        }

        private async Task LoadCustomersAndSites()
        {
            var customers = _customersLazy.GetValueAsync();
            var customerSites = _customerSitesLazy.GetValueAsync();

            // Both lazy loads run in parallel, and the collections are built only after both tasks
            // have completed.
            await Task.WhenAll(customers, customerSites);

            Customers = new Caliburn.Micro.BindableCollection<Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO>(customers.Result);
            CustomerSites = new Caliburn.Micro.BindableCollection<CustomerSite>(customerSites.Result);
        }

        public override void InitCommands()
        {
            // Add has no guard. Group deletion and new assignments need a selected group, while
            // copy, edit and delete of an assignment need a selected assignment.
            AddCommand = new DelegateCommand(Add);
            DeleteCommand = new AsyncCommand(Delete, SelectedGroupIsNotDefault);
            AddConditionalAssignmentCommand = new DelegateCommand(AddConditionalAssignment, SelectedGroupIsNotDefault);
            CopyConditionalAssignmentCommand =
                new DelegateCommand(CopyConditionalAssignment, ConditionalAssignmentIsSelected);
            DeleteConditionalAssignmentCommand =
                new AsyncCommand(DeleteConditionalAssignment, ConditionalAssignmentIsSelected);
            EditConditionalAssignmentCommand =
                new AsyncCommand(EditConditionalAssignment, ConditionalAssignmentIsSelected);
            base.InitCommands();
        }

        protected override async Task Save()
        {
            // Only groups that report HasChanges are sent; with three groups of which one was
            // renamed, a single request goes out.
            var saveRequests = FalconRolloutGroups.Where(x => x.HasChanges)
                .Select(x => x.ToSaveRequest())
                .ToList();

            // When nothing has changed, neither a service call nor a reload happens.
            if (!saveRequests.Any())
            {
                return;
            }

            await _falconAgentRolloutGroupService.SaveOrUpdateFalconRolloutGroups(saveRequests);
            // Reloads from the services, which replaces the collection with new instances and
            // resets the selection to the first group.
            await Initialize();
        }

        private void Add()
        {
            // The new group exists only locally until Save, and it is not selected automatically.
            FalconRolloutGroups.Add(new FalconRolloutGroup
                {Name = LocalizedStrings.FalconManagementDashboardView_Add_Neue_Falcon_Agent_Rollout_Gruppe});
        }

        private async Task Delete()
        {
            var result = MessageManager.Show(
                LocalizedStrings.FalconManagementDashboardViewModel_Delete_Wollen_Sie_die_ausgewählte_Falcon_Rollout_Gruppe_wirklich_löschen_,
                LocalizedStrings.Löschen, MessageBoxButton.YesNoCancel);

            // Only Yes continues; No, Cancel and closing the box all abort.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // A group with an I3D of zero or less has never been saved, so it is only removed
            // locally.
            if (SelectedFalconRolloutGroup.I3D > 0)
            {
                await _falconAgentRolloutGroupService.DeleteFalconRolloutGroup(SelectedFalconRolloutGroup.I3D);
            }

            FalconRolloutGroups.Remove(SelectedFalconRolloutGroup);
            // Selection moves to the first remaining group, or to null if the list is now empty.
            SelectedFalconRolloutGroup = FalconRolloutGroups.FirstOrDefault();
        }

        private void AddConditionalAssignment()
        {
            // A new dialog view model is resolved from the container on each call.
            var view = Caliburn.Micro.IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = WindowSettings.WithSize(1150, 650, 1150, 650);
            // InitCreate is started without awaiting and the window is shown right away. The
            // callback adds the created assignment to whichever group is selected at the moment
            // the callback runs.
            view.InitCreate(SelectedFalconRolloutGroup.I3D, MonConditionalAssignmentParentType.FalconAgentRollout,
                    _customersLazy, _customerSitesLazy,
                    assignment => { SelectedFalconRolloutGroup.ConditionalAssignments.Add(assignment); },
                    SelectedFalconRolloutGroup.Name)
                .Forget();
            _windowManager.ShowWindowAsync(view, null, settings);
        }

        private void CopyConditionalAssignment()
        {
            // The copy starts as a new record: I3D is reset to zero and a space and the localized
            // copy suffix are appended, so an assignment named X is offered as X followed by that
            // suffix.
            var dto = SelectedConditionalAssignment.ToDto();
            dto.I3D = 0;
            dto.Name += $" {LocalizedStrings.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie}";
            var entity = new MonConditionalAssignment(dto);
            var view = Caliburn.Micro.IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = WindowSettings.WithSize(1150, 650, 1150, 650);
            // This overload takes the prepared entity instead of a parent id and parent type.
            view.InitCreate(entity, _customersLazy,
                    _customerSitesLazy,
                    assignment => { SelectedFalconRolloutGroup.ConditionalAssignments.Add(assignment); })
                .Forget();
            _windowManager.ShowWindowAsync(view, null, settings);
        }

        private async Task DeleteConditionalAssignment()
        {
            var result = MessageManager.Show(
                LocalizedStrings
                    .MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie,
                LocalizedStrings
                    .MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen,
                MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // On the server the assignment is disabled and saved rather than deleted. The flag is
            // set before ToDto so that the DTO sent to the service carries it.
            SelectedConditionalAssignment.IsDisabled = true;
            await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(SelectedConditionalAssignment.ToDto().ObjectToList());
            // The assignment is removed from the group only after the save returns, so a failing
            // save leaves it in the list.
            SelectedFalconRolloutGroup.ConditionalAssignments.Remove(SelectedConditionalAssignment);
        }

        private async Task EditConditionalAssignment()
        {
            var view = Caliburn.Micro.IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var settings = WindowSettings.WithSize(1150, 650, 1150, 650);

            view.InitEdit(SelectedConditionalAssignment, _customersLazy,
                _customerSitesLazy,
                async assignment =>
                {
                    // The save is awaited and sends the callback argument, so errors surface and a
                    // changed selection does not affect which item is saved.
                    await _conditionalAssignmentService
                        .SaveOrUpdateMonConditionalAssignments(assignment.ToDto().ObjectToList());
                }).Forget();
            // Unlike add and copy, showing the window is awaited here.
            await _windowManager.ShowWindowAsync(view, null, settings);
        }

        private bool SelectedGroupIsNotDefault()
        {
            // True whenever any group is selected.
            return SelectedFalconRolloutGroup != null;
        }

        private bool ConditionalAssignmentIsSelected()
        {
            return SelectedConditionalAssignment != null;
        }
    }
}
