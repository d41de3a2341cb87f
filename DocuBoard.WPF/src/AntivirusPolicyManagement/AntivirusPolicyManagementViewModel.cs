/*
 * Manages a list of antivirus policies and edits the selected one. DoInitialize loads customers
 * and sites through two lazily started service calls, then fetches the policies and their
 * conditional assignments. It wraps each policy with its assignments and the customer IDs it may
 * edit, sorts the wrappers by name and selects the first. Commands then change the selected policy
 * in memory, covering its URL exceptions, content-category flags, scans and assignments, several
 * of them through dialogs resolved from IoC. Save writes each changed policy, then its assignments
 * under the saved policy ID.
 */
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy.DefenderScan;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy.GDataScan;
using DocuBoard.WPF.Views.AntiVirManagment.GDataSettings;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using GarteRex.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;

namespace DocuBoard.WPF.Views.AntivirusPolicyManagement
{
    /// <summary>
    /// The base class receives the message manager, the localized title, the large window settings
    /// and minimizeOnClose. InitCommands, DoInitialize and Save override its hooks, and
    /// MessageManager and Set come from it.
    /// </summary>
    public class AntivirusPolicyManagementViewModel : RiverViewModel
    {
        /// <summary>
        /// Loads, saves and deletes policies. The assignment service below loads and saves the
        /// rule-based assignments whose parent type is Antivirus.
        /// </summary>
        private readonly IAssetManagementAntivirusProductService _antivirusProductService;
        private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
        private readonly IWindowManager _windowManager;
        private readonly ICustomerService _customerService;
        
        /// <summary>
        /// Backing store for Policies. DoInitialize replaces it as a whole, and the add, duplicate
        /// and delete commands change it in place.
        /// </summary>
        private ObservableCollection<AssetManagementAntivirusPolicy> _policies;
        /// <summary>
        /// Backing field of SelectedPolicy. The setter also recomputes NotBitdefender.
        /// </summary>
        private AssetManagementAntivirusPolicy _selectedPolicy;
        /// <summary>
        /// Text typed for a new URL exception. AddUrlException clears it after adding the entry.
        /// </summary>
        private string _urlExceptionText;
        private string _selectedUrlException;
        /// <summary>
        /// Assignment chosen in the list. CanEditConditionalAssignment checks it against the
        /// selected policy's allowed customer IDs.
        /// </summary>
        private MonConditionalAssignment _selectedConditionalAssignment;
        /// <summary>
        /// Each lazy loader starts its service call on the first GetValueAsync and keeps the
        /// result, so LoadCustomersAndSites and the assignment dialogs share one fetch.
        /// </summary>
        private readonly AsyncLazy<List<CustomerSite>> _customerSitesLazy;
        private readonly AsyncLazy<IList<CustomerPreviewDTO>> _customersLazy;
        private BindableCollection<CustomerPreviewDTO> _customers;
        private BindableCollection<CustomerSite> _customerSites;
        /// <summary>
        /// Computed once in the constructor. It decides whether assignments without a customer may
        /// be edited, and it is passed into each policy wrapper.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;
        private bool _notBitdefender;

        public AntivirusPolicyManagementViewModel(IAssetManagementAntivirusProductService antivirusProductService, IMonConditionalAssignmentService conditionalAssignmentService, IAuthenticationHandler authenticationHandler, IMessageManager messageManager, IWindowManager windowManager, ICustomerService customerService, ICustomerSiteService customerSiteService)
            : base(messageManager, LocalizedStrings.SecurityShellView_AntivirusManagement, WindowSettingsHelper.Large, minimizeOnClose: true)
        {
            _antivirusProductService = antivirusProductService;
            _conditionalAssignmentService = conditionalAssignmentService;
            _windowManager = windowManager;
            _customerService = customerService;

            // HasRight is asynchronous, so AsyncContext.Run blocks the constructor until it
            // completes. Only IsSuccess is kept, so a failed call counts as not having the right.
            _hasGlobalCustomerRight = Nito.AsyncEx.AsyncContext.Run(() => authenticationHandler.HasRight(24090001)).IsSuccess; //Kunden verwaltung Verwalten

            // The lambda runs only when the loader is first awaited, not during construction. It
            // passes string.Empty to the search and keeps only Data from the Result.
            _customersLazy = new AsyncLazy<IList<CustomerPreviewDTO>>(async () =>
            {
                Result<List<CustomerPreviewDTO>> customersResult = await customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);
                return customersResult.Data;
            });

            // Sites are fetched with a default CustomerSiteFilter, and each returned DTO is
            // wrapped in a CustomerSite.
            _customerSitesLazy = new AsyncLazy<List<CustomerSite>>(async () =>
            {
                Result<List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO>> customerSiteResult = await customerSiteService.GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter());
                return customerSiteResult.Data.Select(x => new CustomerSite(x)).ToList();
            });

            // Each list holds every value of its enum, in the order Enum.GetValues returns them,
            // which is by underlying value.
            FileDetectionHandling = new BindableCollection<AntivirusFileDetectionHandling>(Enum.GetValues(typeof(AntivirusFileDetectionHandling)).Cast<AntivirusFileDetectionHandling>());
            GDataEngines = new BindableCollection<GDataEngine>(Enum.GetValues(typeof(GDataEngine)).Cast<GDataEngine>());
            GDataWebContentCategories = new BindableCollection<GDataWebContentCategory>(Enum.GetValues(typeof(GDataWebContentCategory)).Cast<GDataWebContentCategory>());
        }

        public BindableCollection<GDataEngine> GDataEngines { get; set; }
        public BindableCollection<GDataWebContentCategory> GDataWebContentCategories { get; set; }
        public BindableCollection<AntivirusFileDetectionHandling> FileDetectionHandling { get; set; }

        /// <summary>
        /// Commands built with IsPolicySelected or CanEditConditionalAssignment are enabled only
        /// while that guard returns true. Most of the others read SelectedPolicy without a null
        /// check, so they expect a policy to be selected.
        /// </summary>
        public override void InitCommands()
        {
            base.InitCommands();

            AddPolicyCommand = new DelegateCommand<AntivirusProduct>(AddPolicy);
            DeletePolicyCommand = new AsyncCommand(DeletePolicy, IsPolicySelected);
            DuplicatePolicyCommand = new DelegateCommand(DuplicatePolicy, IsPolicySelected);
            OpenExclusionsCommand = new DelegateCommand(OpenExclusions, IsPolicySelected);
            SetWebContentControlCommand = new DelegateCommand(SetWebContentControl);
            AddUrlExceptionCommand = new DelegateCommand(AddUrlException);
            DeleteUrlExceptionCommand = new DelegateCommand(DeleteUrlException);
            CheckWebContentCategoryCommand = new DelegateCommand<GDataWebContentCategory>(CheckWebContentCategory);
            SetPasswordCommand = new DelegateCommand(SetPassword);
            OpenBusinessAccountManagementCommand = new DelegateCommand(OpenBusinessAccountManagement);
            AddConditionalAssignmentCommand = new DelegateCommand(AddConditionalAssignment);
            CopyConditionalAssignmentCommand = new DelegateCommand(CopyConditionalAssignment, CanEditConditionalAssignment);
            EditConditionalAssignmentCommand = new AsyncCommand(EditConditionalAssignment, CanEditConditionalAssignment);
            DeleteConditionalAssignmentCommand = new AsyncCommand(DeleteConditionalAssignment, CanEditConditionalAssignment);
            // The scan commands take the scan type or the scan as the command parameter instead of
            // reading a selection.
            AddPolicyScanCommand = new AsyncCommand<AssetManagementAntivirusPolicyScanType>(AddPolicyScan);
            EditPolicyScanCommand = new AsyncCommand<AssetManagementAntivirusPolicyScan>(EditPolicyScan);
            DeletePolicyScanCommand = new DelegateCommand<AssetManagementAntivirusPolicyScan>(DeletePolicyScan);
        }

        /// <summary>
        /// Customers must be loaded first, because their IDs seed the allowed-customer list built
        /// below.
        /// </summary>
        protected override async Task DoInitialize()
        {
            await LoadCustomersAndSites();

            Result<List<AssetManagementAntivirusPolicyDTO>> policies = await _antivirusProductService.GetAssetManagementAntivirusPolicies();

            // Only assignments whose parent type is Antivirus are requested. They are matched to
            // policies by ParentObjectI3D.
            var assignments = await _conditionalAssignmentService.GetMonConditionalAssignments(new Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment.MonConditionalAssignmentFilter()
            {
                ParentObjectType = MonConditionalAssignmentParentType.Antivirus
            });

            // Starts from the IDs of all customers loaded for this user.
            var allowedCustomerI3Ds = Customers.Select(y => y.I3D).ToList();
            Policies = policies.Data.Select(x =>
            {
                List<MonConditionalAssignmentDTO> customerAssignments = assignments.Where(y => y.ParentObjectI3D == x.I3D).ToList();
                // A policy without assignments gets the list as it stands, with no license lookup.
                if (!customerAssignments.Any())
                {
                    //No assignments so there are no restrictions
                    return new AssetManagementAntivirusPolicy(x, customerAssignments, _hasGlobalCustomerRight, allowedCustomerI3Ds);
                }

                // For a policy with assignments, the customer IDs of those assignments are checked
                // synchronously inside the Select, skipping assignments without a customer, with
                // one service call per such policy. Entries with IsDisabled false are added and
                // duplicates dropped. For example, IDs {1,2} plus entries (2,false), (5,false),
                // (7,true) give {1,2,5}.
                Result<List<(int CustomerI3D, bool IsDisabled)>> licensedCustomerEntries = Nito.AsyncEx.AsyncContext.Run(() => _customerService.CheckCustomerForAssetManagementEntries(customerAssignments.Where(customer => customer.CustomerI3D.HasValue).Select(customer => customer.CustomerI3D.Value).ToList()));

                allowedCustomerI3Ds.AddRange(licensedCustomerEntries.Data.Where(customer => customer.IsDisabled == false).Select(customer => customer.CustomerI3D));
                allowedCustomerI3Ds = allowedCustomerI3Ds.Distinct().ToList();

                return new AssetManagementAntivirusPolicy(x, customerAssignments, _hasGlobalCustomerRight, allowedCustomerI3Ds);
            }).OrderBy(x => x.Name).ToObservableCollection();

            // Selects the first policy, or null when there are none, which leaves the
            // selection-guarded commands disabled.
            SelectedPolicy = Policies.FirstOrDefault();
        }

        /// <summary>
        /// The new policy for the chosen product exists only in memory until it is saved, and it
        /// becomes the selection at once.
        /// </summary>
        private void AddPolicy(AntivirusProduct product)
        {
            var dto = new AssetManagementAntivirusPolicy(product);
            Policies.Add(dto);
            SelectedPolicy = dto;
        }

        /// <summary>
        /// Any answer other than Yes, including No and Cancel, leaves the policy untouched.
        /// </summary>
        private async Task DeletePolicy()
        {
            var result = MessageManager.Show(
                string.Format(
                    LocalizedStrings
                        .AntivirusPolicyManagementViewModel_DeletePolicy_Achtung__Möchten_Sie_die_ausgewählte_Richtlinie___0___wirklich_löschen_,
                    SelectedPolicy.Name),
                LocalizedStrings.CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung,
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Only policies with a positive I3D exist on the server. New or duplicated ones, with
            // I3D 0, are just taken out of the list.
            if (SelectedPolicy.I3D > 0)
            {
                await _antivirusProductService.DeleteAssetManagementAntivirusPolicy(SelectedPolicy.I3D);
            }
            // The list entry is removed only after the server call returns, so an exception from
            // the delete leaves it in place.
            Policies.Remove(SelectedPolicy);
        }

        private void DuplicatePolicy()
        {
            if (SelectedPolicy == null)
            {
                return;
            }

            // I3D is reset to 0 so the copy counts as new, and DeletePolicy won't call the server
            // for it. The name is the source name, the localized copy word and the current short
            // time, for example "Base", the copy word, then "14:05".
            AssetManagementAntivirusPolicy clone = SelectedPolicy.Clone() as AssetManagementAntivirusPolicy;
            clone.I3D = 0;
            clone.Name = SelectedPolicy.Name + " " + LocalizedStrings
                .AntivirusPolicyManagementViewModel_DuplicatePolicy_Kopie + " " + DateTime.Now.ToShortTimeString();
            Policies.Add(clone);
            SelectedPolicy = clone;
        }

        private void OpenExclusions()
        {
            // The exclusions dialog gets the policy and a callback that runs Save, so saving there
            // writes every changed policy, not just this one. The dialog task is not awaited.
            AntiVirExclusionsViewModel antiVirExclusionsViewModel = IoC.Get<AntiVirExclusionsViewModel>();
            antiVirExclusionsViewModel.Initialize(SelectedPolicy, async() => await Save());
            var windowsSettings = WindowSettings.WithSize(600,400, 600, 400);
            IoC.Get<IWindowManager>().ShowDialogAsync(antiVirExclusionsViewModel, settings: windowsSettings);
        }

        private void SetWebContentControl()
        {
            // This runs after the toggle has already changed the flag. Switching the feature off
            // needs no prompt, while switching it on asks for confirmation first.
            if (!SelectedPolicy.IsWebContentControlActive)
            {
                return;
            }

            bool? result =
                MessageBoxEnumsConverter.ToBool(MessageManager.Show(
                    $"{LocalizedStrings.ConfigurationPolicyViewModel_Alerts_Sie_sind_dabei_ein_Kostenpflichtiges_Feature_zu_aktivieren_}" + Environment.NewLine +
                    LocalizedStrings.AntivirusPolicyManagementViewModel_SetWebContentControl_Bitte_wenden_Sie_sich_an_Ihren_Vertriebspartner_für_eine_Preisübersicht + Environment.NewLine +
                    $"{LocalizedStrings.ConfigurationPolicyViewModel_Alerts_Wollen_sie_Fortfahren_}",
                    LocalizedStrings.CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung,
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Exclamation));

            // Only a true answer keeps the feature on. False or null, which falls back to
            // default(bool), switch it back off.
            SelectedPolicy.IsWebContentControlActive = result ?? default;
        }

        private void AddUrlException()
        {
            // Calls AddSorted with the string itself as the key, selects the new entry, then
            // clears the input text.
            SelectedPolicy.Exceptions.AddSorted(UrlExceptionText, x => x);
            SelectedUrlException = UrlExceptionText;
            UrlExceptionText = string.Empty;
        }

        private void DeleteUrlException()
        {
            // The prompt places the selected URL between two localized fragments. Removal happens
            // only on Yes.
            var result = MessageManager.Show(
                $"{LocalizedStrings.ConfigurationPolicyViewModel_RemoveAllowedEmail_Wollen_Sie_die_URL_}" +
                $"{SelectedUrlException}" +
                $"{LocalizedStrings.ConfigurationPolicyViewModel_RemoveAllowedEmail__wirklich_entfernen_}",
                LocalizedStrings.CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung,
                MessageBoxButton.YesNo,
                MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
            SelectedPolicy.Exceptions.Remove(SelectedUrlException);
        }
        /// <summary>
        /// Toggles one flag. For example, with ContentCategory A|B, passing B leaves A, and passing
        /// C gives A|B|C. For a combined value, HasFlag needs all of its bits, so a partly set
        /// combination gets fully set.
        /// </summary>
        private void CheckWebContentCategory(GDataWebContentCategory contentCategory)
        {
            if (SelectedPolicy.ContentCategory.HasFlag(contentCategory))
            {
                SelectedPolicy.ContentCategory &= ~contentCategory;
            }
            else
            {
                SelectedPolicy.ContentCategory |= contentCategory;
            }
        }
        private void SetPassword()
        {
            // The password dialog gets the selected policy, and the dialog task is not awaited.
            var viewModel = IoC.Get<PolicySetPasswordViewModel>();
            viewModel.Initialize(SelectedPolicy);
            var windowsSettings = WindowSettings.WithSize(500, 300, 500, 300);
            _windowManager.ShowDialogAsync(viewModel, settings: windowsSettings);
        }
        private void OpenBusinessAccountManagement()
        {
            var viewModel = IoC.Get<GDataSettingsViewModel>();
            // Initialization is started and not awaited, so the dialog can open before it
            // finishes.
            viewModel.Initialize().Forget();
            var windowsSettings = WindowSettings.WithSize(850, 680, 850, 680);
            _windowManager.ShowDialogAsync(viewModel, settings: windowsSettings);
        }
        private void AddConditionalAssignment()
        {
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var windowsSettings = WindowSettings.WithSize(1150, 650, 1150, 650);
            // The create dialog gets the policy ID, the Antivirus parent type, both lazy loaders
            // and the policy name. Its callback adds the new assignment to
            // SelectedPolicy.Assignments. For an unsaved policy the ID here is 0, but Save
            // rewrites ParentObjectI3D on every assignment once the policy has its ID.
            viewModel.InitCreate(SelectedPolicy.I3D, MonConditionalAssignmentParentType.Antivirus, _customersLazy, _customerSitesLazy, assignment =>
            {
                SelectedPolicy.Assignments.Add(assignment);
            }, SelectedPolicy.Name).Forget();
            _windowManager.ShowWindowAsync(viewModel, settings: windowsSettings);
        }
        private void CopyConditionalAssignment()
        {
            // The copy is built from the DTO with I3D 0, so saving creates a new assignment. Its
            // name gets the copy word and the time, as in DuplicatePolicy.
            var copy = SelectedConditionalAssignment.ToDto();
            copy.I3D = 0;
            copy.Name = copy.Name + " " + LocalizedStrings.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie + " " + DateTime.Now.ToShortTimeString();
            var newBundleAssignment = new MonConditionalAssignment(copy);
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var windowsSettings = WindowSettings.WithSize(1150, 650, 1150, 650);
            viewModel.InitCreate(newBundleAssignment, _customersLazy, _customerSitesLazy, assignment =>
            {
                SelectedPolicy.Assignments.Add(assignment);
            }).Forget();
            _windowManager.ShowWindowAsync(viewModel, settings: windowsSettings);
        }
        /// <summary>
        /// Deletion is soft: the assignment is marked IsDisabled and saved. It is removed from the
        /// policy's list only after the save returns, so a failing save leaves it listed.
        /// </summary>
        private async Task DeleteConditionalAssignment()
        {
            var result = MessageManager.Show(LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie, LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen, MessageBoxButton.YesNo, MessageBoxImage.None);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            SelectedConditionalAssignment.IsDisabled = true;

            await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(SelectedConditionalAssignment.ToDto().ObjectToList());
            SelectedPolicy.Assignments.Remove(SelectedConditionalAssignment);
        }

        /// <summary>
        /// Returns the task of ShowWindowAsync, so the command awaits the window being shown, while
        /// InitEdit runs unawaited.
        /// </summary>
        private Task EditConditionalAssignment()
        {
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            var windowsSettings = WindowSettings.WithSize(1150, 650, 1150, 650);
            viewModel.InitEdit(SelectedConditionalAssignment, _customersLazy, _customerSitesLazy, async assignment =>
            {
                // The save is awaited and sends the callback argument, so errors surface and a
                // changed selection does not affect which item is saved.
                await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(assignment.ToDto().ObjectToList());
            }).Forget();
            return _windowManager.ShowWindowAsync(viewModel, settings: windowsSettings);
        }

        public ICommand<AntivirusProduct> AddPolicyCommand { get; set; }
        public ICommand DeletePolicyCommand { get; set; }
        public ICommand DuplicatePolicyCommand { get; set; }
        public ICommand OpenExclusionsCommand { get; set; }
        public ICommand SetWebContentControlCommand { get; set; }
        public ICommand AddUrlExceptionCommand { get; set; }
        public ICommand DeleteUrlExceptionCommand { get; set; }
        public ICommand<GDataWebContentCategory> CheckWebContentCategoryCommand { get; set; }
        public ICommand SetPasswordCommand { get; set; }
        public ICommand OpenBusinessAccountManagementCommand { get; set; }
        public ICommand AddConditionalAssignmentCommand { get; set; }
        public ICommand CopyConditionalAssignmentCommand { get; set; }
        public ICommand EditConditionalAssignmentCommand { get; set; }
        public ICommand DeleteConditionalAssignmentCommand { get; set; }
        public ICommand<AssetManagementAntivirusPolicyScanType> AddPolicyScanCommand { get; set; }
        public ICommand<AssetManagementAntivirusPolicyScan> EditPolicyScanCommand { get; set; }
        public ICommand<AssetManagementAntivirusPolicyScan> DeletePolicyScanCommand { get; set; }

        public ObservableCollection<AssetManagementAntivirusPolicy> Policies
        {
            get => _policies;
            set => Set(ref _policies, value);
        }

        public AssetManagementAntivirusPolicy SelectedPolicy
        {
            get => _selectedPolicy;
            set
            {
                if (Set(ref _selectedPolicy, value))
                {
                    // True for any product other than Bitdefender, and also when nothing is
                    // selected, because ?. yields null there.
                    NotBitdefender = _selectedPolicy?.Product != AntivirusProduct.Bitdefender ||
                                     _selectedPolicy == null;
                }
            }
        }

        public MonConditionalAssignment SelectedConditionalAssignment
        {
            get => _selectedConditionalAssignment;
            set => Set(ref _selectedConditionalAssignment, value);
        }

        public string UrlExceptionText
        {
            get => _urlExceptionText;
            set => Set(ref _urlExceptionText, value);
        }

        public string SelectedUrlException
        {
            get => _selectedUrlException;
            set => Set(ref _selectedUrlException, value);
        }

        /// <summary>
        /// Filled by LoadCustomersAndSites from the shared site loader.
        /// </summary>
        public BindableCollection<CustomerSite> CustomerSites
        {
            get => _customerSites;
            set => _customerSites = value;
        }

        public BindableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set => _customers = value;
        }

        public bool NotBitdefender
        {
            get => _notBitdefender;
            set => Set(ref _notBitdefender, value);
        }

        private async Task LoadCustomersAndSites()
        {
            // Both lazy loads start before either is awaited, so the two service calls overlap.
            // Result is read only after WhenAll, so it does not block.
            Task<IList<CustomerPreviewDTO>> customers = _customersLazy.GetValueAsync();
            Task<List<CustomerSite>> customerSites = _customerSitesLazy.GetValueAsync();

            await Task.WhenAll(customers, customerSites);

            Customers = new BindableCollection<CustomerPreviewDTO>(customers.Result);
            CustomerSites = new BindableCollection<CustomerSite>(customerSites.Result);
        }

        /// <summary>
        /// GData scans get their own dialog. Every other scan type goes to the Defender dialog,
        /// which receives that type in the new scan.
        /// </summary>
        private async Task AddPolicyScan(AssetManagementAntivirusPolicyScanType scanType)
        {
            if (scanType == AssetManagementAntivirusPolicyScanType.GData)
            {
                await AddGDataScan();
            }
            else
            {
                await AddDefenderScan(scanType);
            }
        }

        private async Task AddGDataScan()
        {
            EditGDataScanViewModel viewModel = IoC.Get<EditGDataScanViewModel>();
            await viewModel.Initialize(
                new EditGDataScanInitParams(
                    new AssetManagementAntivirusPolicyScan(AssetManagementAntivirusPolicyScanType.GData)));

            bool? editResult = await _windowManager.ShowRiverDialogAsync(viewModel);
            // The scan is added unless the dialog returned false, so both true and null add it.
            if (editResult != false)
            {
                SelectedPolicy.Scans.Add(viewModel.PolicyScan);
            }
        }

        private async Task AddDefenderScan(AssetManagementAntivirusPolicyScanType scanType)
        {
            EditDefenderScanViewModel viewModel = IoC.Get<EditDefenderScanViewModel>();
            await viewModel.Initialize(
                new EditDefenderScanInitParameter(new AssetManagementAntivirusPolicyScan(scanType)));
            
            bool? editResult = await _windowManager.ShowRiverDialogAsync(viewModel);
            // Same rule as for GData: only an explicit false discards the new scan.
            if (editResult != false)
            {
                SelectedPolicy.Scans.Add(viewModel.PolicyScan);
            }
        }

        /// <summary>
        /// The dialog receives the existing scan. Its result is not checked and the Scans list is
        /// not changed.
        /// </summary>
        private Task EditPolicyScan(AssetManagementAntivirusPolicyScan scan)
        {
            if (scan.ScanType == AssetManagementAntivirusPolicyScanType.GData)
            {
                return EditGDataScan(scan);
            }
            return EditDefenderScan(scan);
        }

        private async Task EditGDataScan(AssetManagementAntivirusPolicyScan scan)
        {
            EditGDataScanViewModel viewModel = IoC.Get<EditGDataScanViewModel>();
            await viewModel.Initialize(
                new EditGDataScanInitParams(scan));

            await _windowManager.ShowRiverDialogAsync(viewModel);
        }
        private async Task EditDefenderScan(AssetManagementAntivirusPolicyScan scan)
        {
            EditDefenderScanViewModel viewModel = IoC.Get<EditDefenderScanViewModel>();
            await viewModel.Initialize(
                new EditDefenderScanInitParameter(scan));

            await _windowManager.ShowRiverDialogAsync(viewModel);
        }

        /// <summary>
        /// Removes the scan from the selected policy in memory only.
        /// </summary>
        private void DeletePolicyScan(AssetManagementAntivirusPolicyScan scan)
        {
            SelectedPolicy.Scans.Remove(scan);
        }

        private bool IsPolicySelected()
        {
            return SelectedPolicy != null;
        }

        private bool CanEditConditionalAssignment()
        {
            if (SelectedConditionalAssignment != null)
            {
                return SelectedConditionalAssignment.CustomerI3D != null ? _selectedPolicy.GetAllowedCustomerI3Ds().Contains(SelectedConditionalAssignment.CustomerI3D.Value) : _hasGlobalCustomerRight;
                //Only allow local assignments in the allowed customers, global assignments to global users
            }
            // With no assignment selected, the copy, edit and delete commands stay disabled.
            return false;
        }

        /// <summary>
        /// Each changed policy is saved in its own Task.Run, and all of these tasks are awaited
        /// together. Within one policy the order matters. The policy is saved first to get its I3D,
        /// which is new for an unsaved policy. That ID is then written into every assignment before
        /// the assignments are saved. Finally the wrapper is refreshed from the returned DTOs and
        /// marked unchanged, so the next Save skips it.
        /// </summary>
        protected override async Task Save()
        {
            var tasks = new List<Task>();
            foreach (AssetManagementAntivirusPolicy antivirusPolicy in Policies.Where(x => x.HasChanges))
            {
                tasks.Add(Task.Run(async () =>
                {
                    AssetManagementAntivirusPolicyDTO savedPolicy = await _antivirusProductService.SaveOrUpdateAssetManagementAntivirusPolicy(antivirusPolicy.ToDto());

                    int parentObjectI3D = savedPolicy.I3D;
                    foreach (MonConditionalAssignment assignment in antivirusPolicy.Assignments)
                    {
                        assignment.ParentObjectI3D = parentObjectI3D;
                    }

                    List<MonConditionalAssignmentDTO> updatedAssignments = await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(antivirusPolicy.Assignments.Select(x => x.ToDto()).ToList());

                    antivirusPolicy.FromDto(savedPolicy);
                    antivirusPolicy.Assignments = updatedAssignments.Select(x => new MonConditionalAssignment(x)).ToObservableCollection();
                    antivirusPolicy.SetUnchanged();
                }));
            }
            // An exception from any task surfaces here once all tasks have finished. Policies
            // whose task failed never reach SetUnchanged, so they keep HasChanges.
            await Task.WhenAll(tasks);
        }
    }
}
