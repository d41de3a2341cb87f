/*
 * Loads Bitdefender policy configurations with their conditional assignments and lets the user
 * add, copy, edit and disable those assignments through a shared editor dialog. DoInitialize loads
 * customers and sites through two AsyncLazy instances first, then builds the policies, because
 * that step needs the customer ids. The same lazies are handed to every dialog, so customer and
 * site data is fetched once and reused. Which commands are enabled depends on the selected policy,
 * the selected assignment and a global customer right that is read once in the constructor.
 */
using Caliburn.Micro;
using beltetra;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Microsoft.VisualStudio.Threading;
using AsyncContext = Nito.AsyncEx.AsyncContext;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DecoratedBradefenAssetManagementAntivirusPolicyDTO = TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.AssetManagementAntivirusPolicyDTO;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender
{
    public class BDPolicyViewModel : RiverViewModel
    {
        public ICommand AddConditionalAssignmentCommand { get; set; }
        public ICommand CopyConditionalAssignmentCommand { get; set; }
        public ICommand EditConditionalAssignmentCommand { get; set; }
        public ICommand DeleteConditionalAssignmentCommand { get; set; }

        private AssetManagementAntivirusPolicy _selectedPolicy;
        private readonly IAssetManagementAntivirusProductService _antivirusProductService;
        private ObservableCollection<AssetManagementAntivirusPolicy> _policies;
        private MonConditionalAssignment _selectedConditionalAssignment;

        /// <summary>
        /// Set once in the constructor and never refreshed while this view model lives.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;
        private readonly IWindowManager _windowManager;
        private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
        private readonly AsyncLazy<List<CustomerSite>> _customerSitesLazy;
        private readonly AsyncLazy<IList<CustomerPreviewDTO>> _customersLazy;

        public BindableCollection<CustomerSite> CustomerSites { get; set; }
        public BindableCollection<CustomerPreviewDTO> Customers { get; set; }

        public ObservableCollection<AssetManagementAntivirusPolicy> Policies
        {
            get
            {
                return _policies;
            }
            set
            {
                Set(ref _policies, value, beltetra.iid.bM());
            }
        }
        public AssetManagementAntivirusPolicy SelectedPolicy
        {
            get
            {
                return _selectedPolicy;
            }
            set
            {
                Set(ref _selectedPolicy, value, beltetra.iid.adh());
            }
        }

        public MonConditionalAssignment SelectedConditionalAssignment
        {
            get => _selectedConditionalAssignment;
            set
            {
                Set(ref _selectedConditionalAssignment, value, beltetra.iid.gb());
            }
        }

        public BDPolicyViewModel(
            IMessageManager messageManager,
            IAssetManagementAntivirusProductService antivirusProductService,
            IWindowManager windowManager,
            IAuthenticationHandler authenticationHandler,
            ICustomerService customerService,
            ICustomerSiteService customerSiteService,
            IMonConditionalAssignmentService conditionalAssignmentService
            ) : base(messageManager)
        {
            _antivirusProductService = antivirusProductService;
            _conditionalAssignmentService = conditionalAssignmentService;
            _windowManager = windowManager;
            // AsyncContext.Run blocks the constructor until the right check finishes. Only the
            // IsSuccess flag of the result is kept, so a check that does not succeed counts as no
            // global right.
            _hasGlobalCustomerRight = AsyncContext.Run(() => authenticationHandler.HasRight(24090001)).IsSuccess;

            // The factory runs on the first GetValueAsync and its result is cached. Later callers,
            // including the editor dialogs, get the same list without another request. Only Data
            // is returned from the result.
            _customersLazy = new AsyncLazy<IList<CustomerPreviewDTO>>(
                async () =>
                {
                    Result<List<CustomerPreviewDTO>> result = await customerService.SearchCustomersWithAssetManagementEntrys(beltetra.iid.Ba());
                    return result.Data;
                });

            // Each site from the service is wrapped in a CustomerSite; like the customer lazy,
            // this loads at most once.
            _customerSitesLazy = new AsyncLazy<List<CustomerSite>>(
                async () =>
                {
                    return (await customerSiteService.GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter())).Data.Select(x => new CustomerSite(x)).ToList();
                });

            // Created empty here so LoadPolicies can append to it.
            Policies = new ObservableCollection<AssetManagementAntivirusPolicy>();
        }

        /// <summary>
        /// Order matters: LoadPolicies reads Customers, which LoadCustomersAndSites sets.
        /// </summary>
        protected override async Task DoInitialize()
        {
            await LoadCustomersAndSites();
            await LoadPolicies();
        }

        private async Task LoadCustomersAndSites()
        {
            // Both lazies are started before the await, so the two requests run at the same time.
            // Reading Result afterwards does not block because WhenAll has completed.
            Task<IList<CustomerPreviewDTO>> customers = _customersLazy.GetValueAsync();
            Task<List<CustomerSite>> customerSites = _customerSitesLazy.GetValueAsync();
            await Task.WhenAll(customers, customerSites);

            Customers = new BindableCollection<CustomerPreviewDTO>(customers.Result);
            CustomerSites = new BindableCollection<CustomerSite>(customerSites.Result);
        }

        private async Task LoadPolicies()
        {
            Result<List<DecoratedBradefenAssetManagementAntivirusPolicyDTO>> result = await _antivirusProductService.GetAssetManagementAntivirusPolicies();
            List<DecoratedBradefenAssetManagementAntivirusPolicyDTO> policiesData = result.Data;

            // Only assignments whose parent type is BDPolicyConfiguration are requested.
            List<MonConditionalAssignmentDTO> conditionalAssignments = await _conditionalAssignmentService.GetMonConditionalAssignments(new MonConditionalAssignmentFilter
            {
                ParentObjectType = MonConditionalAssignmentParentType.BDPolicyConfiguration
            });

            var customers = Customers;
            // Collects the ids of the loaded customers; each policy receives them together with
            // the global right flag.
            var customerIds = new List<int>(customers.Count());

            foreach (CustomerPreviewDTO customer in customers)
            {
                customerIds.Add(customer.I3D);
            }

            // Groups assignments by parent policy id. For example, assignments with parents 5, 5
            // and 7 give {5: [a, b], 7: [c]}.
            var assignmentsByPolicy = new Dictionary<int, List<MonConditionalAssignmentDTO>>();
            foreach (MonConditionalAssignmentDTO dto in conditionalAssignments)
            {
                if (!assignmentsByPolicy.TryGetValue(dto.ParentObjectI3D, out List<MonConditionalAssignmentDTO> list))
                {
                    list = new List<MonConditionalAssignmentDTO>();
                    assignmentsByPolicy[dto.ParentObjectI3D] = list;
                }

                list.Add(dto);
            }

            var policies = new List<AssetManagementAntivirusPolicy>();
            foreach (DecoratedBradefenAssetManagementAntivirusPolicyDTO policyData in policiesData)
            {
                // A policy with no assignments, such as id 9 in the example above, gets an empty
                // list rather than null.
                assignmentsByPolicy.TryGetValue(policyData.I3D, out List<MonConditionalAssignmentDTO> assignments);
                var policy = new DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy.AssetManagementAntivirusPolicy(
                    policyData,
                    assignments ?? new List<MonConditionalAssignmentDTO>(),
                    _hasGlobalCustomerRight,
                    customerIds);

                policies.Add(policy);
            }

            // Ordinal comparison sorts by character code, so "Zeta" comes before "alpha" because
            // 'Z' (90) is less than 'a' (97).
            policies.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.Ordinal));

            foreach (AssetManagementAntivirusPolicy policy in policies)
            {
                // The first policy in sorted order is selected only when nothing was selected
                // before; an existing selection is kept.
                if (SelectedPolicy == null) // Set the first policy as default
                {
                    SelectedPolicy = policy;
                }

                // Policies are appended to the existing collection instead of replacing it.
                Policies.Add(policy);
            }
        }

        public override void InitCommands()
        {
            base.InitCommands();
            // Adding needs only a selected policy. Copy, edit and delete also require that the
            // user may handle the selected assignment.
            AddConditionalAssignmentCommand = new DelegateCommand(AddConditionalAssignment, () => SelectedPolicy != null);
            CopyConditionalAssignmentCommand = new DelegateCommand(CopyConditionalAssignment, CanEditConditionalAssignment);
            EditConditionalAssignmentCommand = new AsyncCommand(EditConditionalAssignment, CanEditConditionalAssignment);
            DeleteConditionalAssignmentCommand = new AsyncCommand(DeleteConditionalAssignment, CanEditConditionalAssignment);
        }

        private void AddConditionalAssignment()
        {
            MonEditCheckBundleAssignmentViewModel viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            WindowSettings windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

            // InitCreate is started without being awaited, and the window opens right away. The
            // callback reads SelectedPolicy when the dialog calls it, so the new assignment goes
            // to whichever policy is selected at that moment.
            viewModel.InitCreate(
                    SelectedPolicy.I3D,
                    MonConditionalAssignmentParentType.BDPolicyConfiguration,
                    _customersLazy,
                    _customerSitesLazy,
                    assignment => SelectedPolicy.Assignments.Add(assignment),
                    SelectedPolicy.Name)
                .Forget();
            _windowManager.ShowWindowAsync(viewModel, settings: windowSettings);
        }

        /// <summary>
        /// Returns false when no assignment is selected. An assignment without a customer needs the
        /// global right. Otherwise its customer must be among the loaded Customers: with
        /// CustomerI3D 12, the result is true only if a customer with I3D 12 was loaded.
        /// </summary>
        private bool CanEditConditionalAssignment()
        {
            if (SelectedConditionalAssignment == null)
            {
                return false;
            }

            if (SelectedConditionalAssignment.CustomerI3D == null)
            {
                return _hasGlobalCustomerRight;
            }

            foreach (CustomerPreviewDTO customer in Customers)
            {
                if (customer.I3D == SelectedConditionalAssignment.CustomerI3D)
                {
                    return true;
                }
            }

            return false;
        }

        private void CopyConditionalAssignment()
        {
            // The copy starts from the DTO of the selected assignment. I3D is set to 0 so the copy
            // does not carry the original's id, and the localized copy text is appended to the
            // name.
            MonConditionalAssignmentDTO copyDto = SelectedConditionalAssignment.ToDto();
            copyDto.I3D = 0;
            copyDto.Name += " " + LocalizedStrings.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie + ")";
            var newBundleAssignment = new MonConditionalAssignment(copyDto);
            MonEditCheckBundleAssignmentViewModel viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            WindowSettings windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

            // Uses the InitCreate overload that takes a prepared assignment. As with Add, the
            // callback adds what the dialog passes back to the currently selected policy.
            viewModel.InitCreate(
                    newBundleAssignment,
                    _customersLazy,
                    _customerSitesLazy,
                    assignment => SelectedPolicy.Assignments.Add(assignment))
                .Forget();
            _windowManager.ShowWindowAsync(viewModel, settings: windowSettings);
        }

        private async Task DeleteConditionalAssignment()
        {
            // Any answer other than Yes leaves everything unchanged.
            MessageBoxResult result = MessageManager.Show(
                                       LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie,
                                       LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen,
                                       MessageBoxButton.YesNo);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Deleting means saving the assignment with IsDisabled set; no delete call is made.
            // The local list is updated only after the save completes, so if the save throws, the
            // item stays in the list although IsDisabled is already true.
            SelectedConditionalAssignment.IsDisabled = true;
            await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(SelectedConditionalAssignment.ToDto().ObjectToList());
            SelectedPolicy.Assignments.Remove(SelectedConditionalAssignment);
        }

        /// <summary>
        /// The callback saves the assignment the dialog passes in and waits for that save.
        /// </summary>
        private Task EditConditionalAssignment()
        {
            MonEditCheckBundleAssignmentViewModel viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            WindowSettings windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

            viewModel.InitEdit(
                    SelectedConditionalAssignment,
                    _customersLazy,
                    _customerSitesLazy,
                    async assignment => await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(assignment.ToDto().ObjectToList()))
                .Forget();
            // Unlike Add and Copy, the window task is returned, so the AsyncCommand awaits it.
            return _windowManager.ShowWindowAsync(viewModel, settings: windowSettings);
        }

        /// <summary>
        /// Nothing is saved here. Changes to assignments go through the conditional assignment
        /// service in Edit and Delete.
        /// </summary>
        protected override Task Save()
        {
            return Task.CompletedTask;
        }
    }
}
