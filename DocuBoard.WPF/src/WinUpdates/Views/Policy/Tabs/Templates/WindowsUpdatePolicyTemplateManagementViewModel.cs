/*
 * Edits the Windows Update policy templates and the rule-based (conditional) assignments attached
 * to them. Initialization first loads customers and sites, then fetches the patch setting, the
 * templates and both kinds of assignments in parallel, and wraps each template in a
 * WindowsUpdatePolicyModel. Commands add or delete templates, and open dialogs that create, copy,
 * edit or delete conditional assignments; those dialogs share this view model's lazy customer and
 * site loaders. Save writes every changed template and, when conditional assignments are enabled,
 * its assignments, then reloads everything from the server. The loaders report failures through a
 * shared error list, which is shown once after loading.
 */
#region Usings

using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.BaseClasses;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.WinUpdates.Models.Policy;
using Microsoft.VisualStudio.Threading;
using AsyncContext = Nito.AsyncEx.AsyncContext;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Templates.HierarchicalAssignments;
using Zenvirix.MVVM.Util.Util.Extensions;

#endregion Usings

namespace DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Templates
{
	/// <summary>
	/// A window view model whose template list, assignment lists and option lists are all rebuilt
	/// by DoInitialize, and rebuilt again by ReloadData after each save.
	/// </summary>
	public class WindowsUpdatePolicyTemplateManagementViewModel : RiverViewModel
	{
		#region Variables

		private readonly IWindowsUpdateService _windowsUpdateService;
		private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
		private readonly IWindowManager _windowManager;
		private readonly ICustomerService _customerService;

		/// <summary>
		/// Raw server data kept for DoInitialize: the templates sorted by name, the conditional
		/// assignments of the WindowsUpdate parent type, and the hierarchical policy assignments
		/// used only for counting.
		/// </summary>
		private List<WindowsUpdatePolicyDTO> _allPolicyTemplates;
		private List<MonConditionalAssignmentDTO> _loadedAssignments;
		private List<WindowsUpdatePolicyAssignmentDTO> _loadedHAssignments;

		private BindableCollection<CustomerPreviewDTO> _customers;
		private BindableCollection<CustomerSite> _customerSites;

		private ObservableCollection<WindowsUpdatePolicyModel> _policyTemplates;
		private MonConditionalAssignment _selectedAssignment;

		private bool _isBundleAssignmentsVisible;
		private WindowsUpdatePolicyModel _selectedPolicy;

		/// <summary>
		/// Filled by LoadSetting and LoadPolicyTemplates when a request fails; LoadData shows the
		/// collected messages and then clears the list.
		/// </summary>
		private List<string> _errorMessages;
		/// <summary>
		/// The same lazy instances are handed to the assignment dialogs, so their customer and site
		/// lists come from the same load; ReloadData replaces both lazies to force a fresh fetch.
		/// </summary>
		private AsyncLazy<IList<CustomerPreviewDTO>> _customersLazy;
		private AsyncLazy<List<CustomerSite>> _customerSitesLazy;
		private ObservableCollection<PatchSetting> _patchSettings;
		private ObservableCollection<AutoApprovalSettings> _autoApprovalSettings;
		private ObservableCollection<InstallationSetting> _installationSettings;
		private ObservableCollection<TimePlanSettings> _timePlanSettings;
		private ObservableCollection<MonthlyTimePlanSettings> _monthlyTimePlanSettings;
		private ObservableCollection<MonthlyDayOptions> _monthlyDayOptions;
		private ObservableCollection<RebootSettings> _rebootSettings;
		private ObservableCollection<RestartRequestDelaySettings> _restartRequestDelaySettings;
		/// <summary>
		/// Called, if set, after a template is deleted.
		/// </summary>
		public Action ResetSearchString;

		/// <summary>
		/// Lets the user edit assignments that have no customer, and is passed to every template
		/// model.
		/// </summary>
		private readonly bool _hasGlobalCustomerRight;

		#endregion

		#region Constructor

		public WindowsUpdatePolicyTemplateManagementViewModel(IMessageManager messageManager,
			IWindowsUpdateService windowsUpdateService,
			IAuthenticationHandler authenticationHandler,
			IMonConditionalAssignmentService monConditionalAssignmentService,
			IWindowManager windowManager,
			ICustomerService customerService)
			: base(messageManager, LocalizedStrings.WindowsUpdateManagementView_Richtlinien, WindowSettings.WithSize(850, 740, 850, 740), true)
		{
			_windowsUpdateService = windowsUpdateService;
			_conditionalAssignmentService = monConditionalAssignmentService;
			_windowManager = windowManager;
			_customerService = customerService;

			// Runs the async right check synchronously inside the constructor; only a successful
			// result counts as having the right.
			_hasGlobalCustomerRight = AsyncContext.Run(() => authenticationHandler.HasRight(24090001)).IsSuccess;

			InitLists();
		}

		private void InitLists()
		{
			// Nothing is fetched here; the loader runs on the first GetValueAsync call.
			_customersLazy = new AsyncLazy<IList<CustomerPreviewDTO>>(async () => await LoadCustomers());
			_customerSitesLazy = new AsyncLazy<List<CustomerSite>>(async () => await LoadCustomerSites());

			_allPolicyTemplates = new List<WindowsUpdatePolicyDTO>();
			_loadedAssignments = new List<MonConditionalAssignmentDTO>();
			_loadedHAssignments = new List<WindowsUpdatePolicyAssignmentDTO>();
			_errorMessages = new List<string>();

			PolicyTemplates = new ObservableCollection<WindowsUpdatePolicyModel>();
			Customers = new BindableCollection<CustomerPreviewDTO>();
			CustomerSites = new BindableCollection<CustomerSite>();

			// Each option collection holds every value of its enum, for binding.
			PatchSettings = Enum.GetValues(typeof(PatchSetting)).Cast<PatchSetting>().ToObservableCollection();
			AutoApprovalSettings = Enum.GetValues(typeof(AutoApprovalSettings)).Cast<AutoApprovalSettings>().ToObservableCollection();
			InstallationSettings = Enum.GetValues(typeof(InstallationSetting)).Cast<InstallationSetting>().ToObservableCollection();
			TimePlanSettings = Enum.GetValues(typeof(TimePlanSettings)).Cast<TimePlanSettings>().ToObservableCollection();
			MonthlyTimePlanSettings = Enum.GetValues(typeof(MonthlyTimePlanSettings)).Cast<MonthlyTimePlanSettings>().ToObservableCollection();
			MonthlyDayOptions = Enum.GetValues(typeof(MonthlyDayOptions)).Cast<MonthlyDayOptions>().ToObservableCollection();
			RebootSettings = Enum.GetValues(typeof(RebootSettings)).Cast<RebootSettings>().ToObservableCollection();
			RestartRequestDelaySettings = Enum.GetValues(typeof(RestartRequestDelaySettings)).Cast<RestartRequestDelaySettings>().ToObservableCollection();
		}

		/// <summary>
		/// Commands built with a second argument are enabled only while it returns true: deleting a
		/// template needs a selection, and copying, editing or deleting an assignment needs
		/// CanEdit.
		/// </summary>
		public override void InitCommands()
		{
			base.InitCommands();

			AddPolicyTemplateCommand = new DelegateCommand(AddPolicyTemplate);
			DeletePolicyTemplateCommand = new AsyncCommand(DeletePolicyTemplate, IsPolicySelected);

			OpenHierarchicalAssignmentsCommand = new AsyncCommand(OpenHierarchicalAssignments);

			AddBundleAssignmentCommand = new DelegateCommand(AddConditionalAssignment);
			CopyBundleAssignmentCommand = new DelegateCommand(CopyConditionalAssignment, CanEdit);
			EditBundleAssignmentCommand = new AsyncCommand(EditConditionalAssignment, CanEdit);
			DeleteBundleAssignmentCommand = new AsyncCommand(DeleteConditionalAssignment, CanEdit);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Set from the server setting; it decides which assignment count each template model gets
		/// and whether Save writes conditional assignments.
		/// </summary>
		public bool IsBundleAssignmentsVisible
		{
			get => _isBundleAssignmentsVisible;
			set => Set(ref _isBundleAssignmentsVisible, value);
		}

		public ObservableCollection<WindowsUpdatePolicyModel> PolicyTemplates
		{
			get => _policyTemplates;
			set => Set(ref _policyTemplates, value);
		}

		public WindowsUpdatePolicyModel SelectedPolicy
		{
			get => _selectedPolicy;
			set => Set(ref _selectedPolicy, value);
		}

		public BindableCollection<CustomerPreviewDTO> Customers
		{
			get => _customers;
			set => Set(ref _customers, value);
		}

		public BindableCollection<CustomerSite> CustomerSites
		{
			get => _customerSites;
			set => Set(ref _customerSites, value);
		}

		public MonConditionalAssignment SelectedAssignment
		{
			get => _selectedAssignment;
			set => Set(ref _selectedAssignment, value);
		}

		public ObservableCollection<PatchSetting> PatchSettings
		{
			get => _patchSettings;
			set => Set(ref _patchSettings, value);
		}

		public ObservableCollection<AutoApprovalSettings> AutoApprovalSettings
		{
			get => _autoApprovalSettings;
			set => Set(ref _autoApprovalSettings, value);
		}

		public ObservableCollection<InstallationSetting> InstallationSettings
		{
			get => _installationSettings;
			set => Set(ref _installationSettings, value);
		}

		public ObservableCollection<TimePlanSettings> TimePlanSettings
		{
			get => _timePlanSettings;
			set => Set(ref _timePlanSettings, value);
		}

		public ObservableCollection<MonthlyTimePlanSettings> MonthlyTimePlanSettings
		{
			get => _monthlyTimePlanSettings;
			set => Set(ref _monthlyTimePlanSettings, value);
		}

		public ObservableCollection<MonthlyDayOptions> MonthlyDayOptions
		{
			get => _monthlyDayOptions;
			set => Set(ref _monthlyDayOptions, value);
		}

		public ObservableCollection<RebootSettings> RebootSettings
		{
			get => _rebootSettings;
			set => Set(ref _rebootSettings, value);
		}

		public ObservableCollection<RestartRequestDelaySettings> RestartRequestDelaySettings
		{
			get => _restartRequestDelaySettings;
			set => Set(ref _restartRequestDelaySettings, value);
		}

		#endregion

		#region Commands

		public ICommand AddPolicyTemplateCommand { get; set; }
		public ICommand DeletePolicyTemplateCommand { get; set; }

		public ICommand OpenHierarchicalAssignmentsCommand { get; set; }

		public ICommand AddBundleAssignmentCommand { get; set; }
		public ICommand CopyBundleAssignmentCommand { get; set; }
		public ICommand EditBundleAssignmentCommand { get; set; }
		public ICommand DeleteBundleAssignmentCommand { get; set; }

		#endregion

		#region Initialize

		/// <summary>
		/// For each template, the conditional assignments are the loaded ones whose ParentObjectI3D
		/// equals the template's I3D. The allowed customers start as every loaded customer, plus
		/// the assignment customers that the service reports have no asset management entries.
		/// Example: Customers {1,2}, assignments for customers 2 and 5, and the service reports 5
		/// without entries; the allowed list becomes {1,2,5}.
		/// </summary>
		protected override async Task DoInitialize()
		{
			await LoadData();

			PolicyTemplates = _allPolicyTemplates.Select(x =>
			{
				var policyAssignments = _loadedAssignments.Where(y => y.ParentObjectI3D == x.I3D).Select(f => new MonConditionalAssignment(f)).ToList();
				var filteredCustomer = Customers.Select(z => z.I3D).ToList();
				if (policyAssignments.Any())
				{
					// Blocks on the service call, once for each template that has assignments;
					// only assignments with a customer contribute I3Ds.
					var entries = AsyncContext.Run(() => _customerService.CheckCustomerForAssetManagementEntries(policyAssignments.Where(customer => customer.CustomerI3D.HasValue).Select(customer => customer.CustomerI3D!.Value).ToList()));
					filteredCustomer.AddRange(entries.Data.Where(customer => !customer.hasEntries).Select(customer => customer.customerI3D));
					filteredCustomer = filteredCustomer.Distinct().ToList();
				}

				// The count passed here is the conditional assignment count in bundle mode, and
				// otherwise the number of hierarchical assignments that reference this template.
				return new WindowsUpdatePolicyModel(x,
					IsBundleAssignmentsVisible ? _loadedAssignments.Count(y => y.ParentObjectI3D == x.I3D) : _loadedHAssignments.Count(y => y.PolicyI3D == x.I3D),
					_hasGlobalCustomerRight,
					filteredCustomer, policyAssignments);
			}).ToObservableCollection();
			// Cleared so that no stale model from a previous load stays selected after a reload.
			SelectedPolicy = null;
		}

		private async Task LoadData()
		{
			// Awaited before the loads below, because DoInitialize gives each template the customers in
			// Customers as the ones whose assignments it may edit.
			await LoadCustomersAndSites();

			// The four loads run concurrently and each writes only its own field; only the setting
			// and template loads add to _errorMessages.
			await Task.WhenAll(LoadSetting(), LoadPolicyTemplates(), LoadConditionalAssignments(),
				LoadHierarchicalAssignments());

			if (_errorMessages.Any())
			{
				// All failures are shown in one dialog, one message per line.
				MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages),
					LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Es_sind_Fehler_aufgetreten);
				_errorMessages.Clear();
			}
		}
		private async Task LoadSetting()
		{
			var settingsResult = await _windowsUpdateService.GetWinUpdatePolicySetting();

			if (settingsResult.IsError)
			{
				// On failure IsBundleAssignmentsVisible keeps its previous value, which is false
				// on the first load.
				_errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadDevices_Es_ist_ein_Fehler_beim_Laden_der_Geräte_aufgetreten_);
				DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim Laden der Settings; {GetType()} - {settingsResult.Message}", settingsResult.Exception);
				return;
			}

			IsBundleAssignmentsVisible = settingsResult.Data.UseConditionalAssignmentForWindowsUpdatePatchManagement;
		}

		private async Task LoadPolicyTemplates()
		{
			var result = await _windowsUpdateService.GetAllWindowsUpdatePolicyTemplates();

			if (result.IsError)
			{
				_errorMessages.Add(LocalizedStrings.ExceptionRuleManagementViewModel_LoadDevices_Es_ist_ein_Fehler_beim_Laden_der_Geräte_aufgetreten_);
				DocuBoardLogging.DocuBoardUiLogger.Error($"Fehler beim Laden der PolicyTemplates; {GetType()} - {result.Message}", result.Exception);
				return;
			}

			// Sorting here is what gives PolicyTemplates its name order.
			_allPolicyTemplates = result.Data.OrderBy(x => x.Name).ToList();
		}

		private async Task LoadConditionalAssignments()
		{
			// Only assignments whose parent type is WindowsUpdate are requested.
			_loadedAssignments = await _conditionalAssignmentService.GetMonConditionalAssignments(new MonConditionalAssignmentFilter
			{
				ParentObjectType = MonConditionalAssignmentParentType.WindowsUpdate
			});
		}

		private async Task LoadHierarchicalAssignments()
		{
			// An empty filter; Data is taken without checking for an error.
			var result = await _windowsUpdateService.GetWindowsUpdatePolicyAssignmentsByFilter(new WindowsUpdatePolicyFilter());
			_loadedHAssignments = result.Data;
		}

		private async Task LoadCustomersAndSites()
		{
			// Both loads start before the await so they run together; a lazy that has already
			// loaded returns its cached result.
			var customers = _customersLazy.GetValueAsync();
			var customerSites = _customerSitesLazy.GetValueAsync();

			await Task.WhenAll(customers, customerSites);

			// New collections are assigned through the setters so the bound views are notified.
			Customers = new BindableCollection<CustomerPreviewDTO>(customers.Result);
			CustomerSites = new BindableCollection<CustomerSite>(customerSites.Result);
		}

		private async Task<IList<CustomerPreviewDTO>> LoadCustomers()
		{
			// The service is resolved from the IoC container at call time.
			var customerService = IoC.Get<ICustomerService>();

			var result = await customerService.SearchCustomersWithAssetManagementEntrys();

			return result.Data;
		}

		private async Task<List<CustomerSite>> LoadCustomerSites()
		{
			var customerService = IoC.Get<ICustomerSiteService>();

			// An empty site filter is used, and each returned DTO is wrapped in a CustomerSite.
			var result = await customerService.GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter());

			return result.Data.Select(dto => new CustomerSite(dto)).ToList();
		}

		/// <summary>
		/// Drops all local state and rebuilds it from the server; new lazies are required, because
		/// the old ones would return their cached lists.
		/// </summary>
		private async Task ReloadData()
		{
			_customersLazy = new AsyncLazy<IList<CustomerPreviewDTO>>(async () => await LoadCustomers());
			_customerSitesLazy = new AsyncLazy<List<CustomerSite>>(async () => await LoadCustomerSites());

			_allPolicyTemplates.Clear();
			PolicyTemplates.Clear();
			Customers.Clear();
			CustomerSites.Clear();

			LoadingText = LocalizedStrings.ExceptionRuleManagementViewModel_ReloadData_Aktualisiere_Daten____;

			// The loading state covers the whole DoInitialize call below and ends when the method
			// returns.
			using var isLoading = IsLoadingHelper.Set(x => IsLoading = x);

			await DoInitialize();
		}


		#endregion

		#region Policy Templates

		private bool IsPolicySelected()
		{
			return SelectedPolicy != null;
		}

		/// <summary>
		/// The new model exists only locally until Save writes it; DeletePolicyTemplate treats an
		/// I3D that is not positive as unsaved.
		/// </summary>
		private void AddPolicyTemplate()
		{
			var newTemplate = new WindowsUpdatePolicyModel();

			PolicyTemplates.Add(newTemplate);
			SelectedPolicy = newTemplate;
		}

		private async Task DeletePolicyTemplate()
		{
			// Only Yes continues; No and Cancel both leave the template unchanged.
			var result = MessageManager.Show(string.Format(LocalizedStrings.AntivirusPolicyManagementViewModel_DeletePolicy_Achtung__Möchten_Sie_die_ausgewählte_Richtlinie___0___wirklich_löschen_, SelectedPolicy.Name), LocalizedStrings.CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung, MessageBoxButton.YesNoCancel);

			if (result != MessageBoxResult.Yes)
			{
				return;
			}

			// Only templates already stored on the server are deleted there; unsaved ones are
			// removed from the list only.
			if (SelectedPolicy.I3D > 0)
			{
				await _windowsUpdateService.DeletePolicyTemplateByI3D(SelectedPolicy.I3D);
			}

			PolicyTemplates.Remove(SelectedPolicy);
			SelectedPolicy = null;
			ResetSearchString?.Invoke();
			MessageManager.Show(LocalizedStrings.WindowsUpdatePolicyTemplateManagementViewModel_DeletePolicyTemplate_Die_Richtlinie_wurde_erfolgreich_gelöscht_, LocalizedStrings.WindowsUpdatePolicyTemplateManagementViewModel_DeletePolicyTemplate_Richtlinie_löschen);
		}

		#endregion

		#region Hierarchical Assignment / Bundle Assignment

		/// <summary>
		/// Initialize is started without being awaited, so the window opens while its data is still
		/// loading.
		/// </summary>
		private async Task OpenHierarchicalAssignments()
		{
			var vm = IoC.Get<HierarchicalAssignmentViewModel>();
			vm.Initialize().Forget();
			await _windowManager.ShowRiverWindowAsync(vm);
		}

		private void AddConditionalAssignment()
		{
			var vm = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
			var windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

			// The dialog gets the selected template's I3D and name; its callback adds the created
			// assignment to that template's Assignments, where Save later picks it up. The dialog
			// is not awaited.
			vm.InitCreate(SelectedPolicy.I3D, MonConditionalAssignmentParentType.WindowsUpdate,
				_customersLazy, _customerSitesLazy, (assignment =>
				{
					SelectedPolicy.Assignments.Add(assignment);
				}), SelectedPolicy.Name
			).Forget();

			_windowManager.ShowDialogAsync(vm, null, windowSettings);
		}

		/// <summary>
		/// With no assignment selected it returns false. An assignment with a customer is editable
		/// only if that customer is in the selected policy's allowed list; one without a customer
		/// needs the global right. Example: allowed {1,2,5} and an assignment for customer 3 gives
		/// false.
		/// </summary>
		private bool CanEdit()
		{
			if (SelectedAssignment != null)
			{
				if (SelectedAssignment.CustomerI3D.HasValue)
				{
					return _selectedPolicy.GetAllowedCustomerI3Ds().Contains(SelectedAssignment.CustomerI3D.Value);
				}
				return _hasGlobalCustomerRight;
			}

			return false;
		}

		private void CopyConditionalAssignment()
		{
			// The I3D is reset to 0 so the copy is stored as a new assignment, and the name gets
			// "_", the localized copy text and "_" appended.
			var assignmentDTO = SelectedAssignment.ToDto();
			assignmentDTO.I3D = 0;
			assignmentDTO.Name += "_" + LocalizedStrings.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie + "_";
			var monitoringConditionalAssignment = new MonConditionalAssignment(assignmentDTO);

			var vm = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
			var windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

			// As when creating, the finished copy is added to the selected template's Assignments
			// and is saved with the template.
			vm.InitCreate(monitoringConditionalAssignment, _customersLazy, _customerSitesLazy, (assignment =>
			{
				SelectedPolicy.Assignments.Add(assignment);
			})).Forget();

			_windowManager.ShowDialogAsync(vm, null, windowSettings);
		}

		private async Task DeleteConditionalAssignment()
		{
			var result = MessageManager.Show(LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie, LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen, MessageBoxButton.YesNo);

			if (result != MessageBoxResult.Yes)
			{
				return;
			}

			// A stored assignment is disabled and saved rather than deleted on the server; an
			// unsaved one is only removed locally.
			if (SelectedAssignment.I3D > 0)
			{
				SelectedAssignment.IsDisabled = true;
				await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(SelectedAssignment.ToDto().ObjectToList());
			}

			SelectedPolicy.Assignments.Remove(SelectedAssignment);
		}

		/// <summary>
		/// The callback marks the parent template as changed, so the next Save includes it and
		/// writes its assignments. The returned task is the dialog's.
		/// </summary>
		private Task EditConditionalAssignment()
		{
			var vm = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
			var windowSettings = WindowSettings.WithSize(1150, 650, 1150, 650);

			vm.InitEdit(SelectedAssignment, _customersLazy, _customerSitesLazy, (assignment =>
			{
				var policyParent = PolicyTemplates.FirstOrDefault(template => template.I3D == assignment.ParentObjectI3D);
				if (policyParent != null) policyParent.HasChanges = true;
			})).Forget();

			return _windowManager.ShowDialogAsync(vm, null, windowSettings);
		}

		#endregion

		#region Save

		/// <summary>
		/// Saves each template that has changes itself or in one of its reboot, auto-approval,
		/// timing or timed time-plan sub-models, each on its own task.
		/// </summary>
		protected override async Task Save()
		{
			var saveTasks = new List<Task>();
			foreach (var policyTemplate in PolicyTemplates.Where(x => x.HasChanges || x.WindowsUpdateRebootSettingModel.HasChanges || x.WindowsUpdatePolicyAutoApprovalSettingModel.HasChanges || x.WindowsUpdateTimingSettingModel.HasChanges || x.WindowsUpdateTimingSettingModel.WindowsUpdateTimedTimePlanSettingModel.HasChanges))
			{
				saveTasks.Add(Task.Run(async () =>
				{
					var savedPolicy = await _windowsUpdateService.SavePolicyTemplates(policyTemplate.ToDto().ObjectToList());
					// A save counts as failed when the call reports an error or the first returned
					// template has I3D 0; in that case the error is shown and the template's
					// assignments are skipped.
					if (!savedPolicy.IsSuccess || savedPolicy.Data?.FirstOrDefault()?.I3D == 0)
					{
						// For an I3D of 0 the message is the localized failure text followed by
						// the template name; otherwise it is the server's message.
						MessageManager.ShowError(savedPolicy.Data?.FirstOrDefault()?.I3D == 0 ? LocalizedStrings.WindowsUpdatePolicyTemplateManagementViewModel_DeletePolicyTemplate_Das_Speichern_der_Richtlinie_0_war_nicht_erfolgreich + policyTemplate.Name : savedPolicy.Message, LocalizedStrings.ExceptionRuleManagementViewModel_SaveCheck_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
						return;
					}

					if (IsBundleAssignmentsVisible && policyTemplate.Assignments?.Any() == true)
					{
						policyTemplate.Assignments.ForEach(assignment =>
						{
							// Every assignment is pointed at the I3D the server returned, which
							// links the assignments of a template that was new and had no I3D yet.
							assignment.ParentObjectI3D = savedPolicy.Data.First().I3D;
						});

						await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(policyTemplate.Assignments.Select(assignment => assignment.ToDto()).ToList());
					}
				}));
			}

			await Task.WhenAll(saveTasks);

			// Runs after all save tasks finish, including failed ones; the reload replaces every
			// local model with the server's state.
			await ReloadData();
		}

		#endregion
	}
}
