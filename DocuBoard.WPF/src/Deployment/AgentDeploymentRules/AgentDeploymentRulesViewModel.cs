/*
 * Lets the user edit one customer's agent deployment rules. Initialize loads the customer's sites,
 * rules and site credentials in parallel and wraps each rule in a RuleViewModel that shares the
 * cached site and credential lists. Every command except New acts on SelectedRule. Edits stay in
 * memory until Save sends the selected rule to the agent service, and CanCloseAsync asks before
 * unsaved edits are discarded. Initialize must run first, because New, Duplicate and the inventory
 * lookup rely on the customer id and the caches it fills.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using DevExpress.Mvvm;
using DocuBoard.BL.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.SelectOu;
using DocuBoard.WPF.Views.Deployment.DeploymentRunningJob.JobDevices;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using StringExtensions = Zenvirix.MVVM.Util.Util.Extensions.StringExtensions;

namespace DocuBoard.WPF.Views.Deployment.AgentDeploymentRules
{
	public class AgentDeploymentRulesViewModel : Screen
	{
		private readonly ICustomerSiteService _customerSiteService;
		private readonly IMessageManager _messageManager;
		private readonly IZenvirixAgentService _zenvirixAgentService;
		private readonly IWindowManager _windowManager;
		private readonly IAssetManagementServerService _assetManagementServerService;
		private readonly IAssetManagementAdServerService _assetManagementAdServerService;

		/// <summary>
		/// Set by Initialize and used as the customer filter for every service query and for new
		/// rules; it stays zero until Initialize has run.
		/// </summary>
		private int _customerI3D;

		/// <summary>
		/// Both caches are filled only when all three loads in Initialize succeed, and the same
		/// list instances are handed to every RuleViewModel created here.
		/// </summary>
		private System.Collections.Generic.List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO> _allCustomerSites;
		private System.Collections.Generic.List<Bradefen.Data.WebServices.Monitoring.AssetManagementCustomerSiteCredentialDTO> _allCredentials;

		/// <summary>
		/// Raised by the disposable scopes from IsLoadingHelper.Set; most Can* predicates read it
		/// to block commands while work is running.
		/// </summary>
		public bool IsLoading
		{
			get => _isLoading;
			set => Set(ref _isLoading, value);
		}

		private bool _isLoading;

		public BradefenObservableCollection<RuleViewModel> Rules { get; }

		/// <summary>
		/// The target of all rule and device commands; New also reads its site to preset the new
		/// rule's site.
		/// </summary>
		public RuleViewModel SelectedRule
		{
			get => _selectedRule;
			set => Set(ref _selectedRule, value);
		}

		private RuleViewModel _selectedRule;

		public AsyncCommand NewCommand { get; }

		public AsyncCommand DuplicateCommand { get; }

		public AsyncCommand SaveCommand { get; }

		public AsyncCommand DeleteCommand { get; }

		public AsyncCommand SelectActiveDirectoryOuCommand { get; }

		public AsyncCommand AddDeviceCommand { get; }

		public AsyncCommand RemoveDeviceCommand { get; }

		public AsyncCommand AddInventoryDevicesCommand { get; }

		public AsyncCommand ShowLogsCommand { get; }


		/// <summary>
		/// Each command pairs an action with a predicate that checks SelectedRule, the rule kind
		/// and IsLoading.
		/// </summary>
		public AgentDeploymentRulesViewModel(ICustomerSiteService customerSiteService, IMessageManager messageManager, IZenvirixAgentService zenvirixAgentService, IWindowManager windowManager, IAssetManagementServerService assetManagementServerService, IAssetManagementAdServerService assetManagementAdServerService)
		{
			Guard.NotNull(customerSiteService, nameof(customerSiteService));
			Guard.NotNull(messageManager, nameof(messageManager));
			Guard.NotNull(zenvirixAgentService, nameof(zenvirixAgentService));
			Guard.NotNull(windowManager, nameof(windowManager));
			Guard.NotNull(assetManagementServerService, nameof(assetManagementServerService));
			Guard.NotNull(assetManagementAdServerService, nameof(assetManagementAdServerService));

			_customerSiteService = customerSiteService;
			_messageManager = messageManager;
			_zenvirixAgentService = zenvirixAgentService;
			_windowManager = windowManager;
			_assetManagementServerService = assetManagementServerService;
			_assetManagementAdServerService = assetManagementAdServerService;

			Rules = new BradefenObservableCollection<RuleViewModel>();

			NewCommand = new AsyncCommand(New, CanNew);
			DuplicateCommand = new AsyncCommand(Duplicate, CanDuplicate);
			SaveCommand = new AsyncCommand(Save, CanSave);
			DeleteCommand = new AsyncCommand(Delete, CanDelete);
			SelectActiveDirectoryOuCommand = new AsyncCommand(SelectActiveDirectoryOu, CanSelectActiveDirectoryOu);
			AddDeviceCommand = new AsyncCommand(AddDevice, CanAddDevice);
			RemoveDeviceCommand = new AsyncCommand(RemoveDevice, CanRemoveDevice);
			AddInventoryDevicesCommand = new AsyncCommand(AddInventoryDevices, CanAddInventoryDevices);
			ShowLogsCommand = new AsyncCommand(ShowLogs, CanShowLogs);
		}

		/// <summary>
		/// The three requests start together and are awaited with WhenAll. Their results are
		/// checked in the order sites, rules, credentials, so only the first error found is
		/// returned. On any error, Rules and both caches keep their previous contents. Because the
		/// loading scope is a using block, it also ends on these early returns.
		/// </summary>
		public async Task<Result> Initialize(int customerI3D, string customerName)
		{
			using (IsLoadingHelper.Set(f => IsLoading = f))
			{
				_customerI3D = customerI3D;

				DisplayName = string.Format(LocalizedStrings.AgentDeploymentRulesViewModel_Initialize_RMMAgentVerteilungsregelnFürKunde01, customerI3D, StringExtensions.MakeOneLiner(customerName));

				// Deleted sites are requested as well, so the site list passed to the rules also
				// contains them.
				var customerSitesTask = _customerSiteService.GetCustomerSites(new CustomerSiteFilter { CustomerI3Ds = new System.Collections.Generic.List<int> { _customerI3D }, ShowDeleted = true });
				var rulesTask = _zenvirixAgentService.GetDeploymentRules(new Bradefen.Interfaces.ZenvirixAgent.ZenvirixAgentDeploymentRuleFilter { CustomerI3Ds = new System.Collections.Generic.List<int> { _customerI3D } });
				var credentialsTask = _customerSiteService.GetCustomerSiteCredentials(new AssetManagementCustomerSiteCredentialFilter { CustomerI3Ds = _customerI3D.ObjectToList() });

				await Task.WhenAll(customerSitesTask, rulesTask, credentialsTask);

				if (customerSitesTask.Result.IsError)
				{
					return customerSitesTask.Result;
				}

				if (rulesTask.Result.IsError)
				{
					return rulesTask.Result;
				}

				if (credentialsTask.Result.IsError)
				{
					return credentialsTask.Result;
				}

				_allCustomerSites = customerSitesTask.Result.Data;
				_allCredentials = credentialsTask.Result.Data;

				// Replaces the whole list; SelectedRule becomes the first rule, or null when the
				// customer has none.
				Rules.ReplaceAllWith(rulesTask.Result.Data.Select(f => new RuleViewModel(f, _allCustomerSites, _allCredentials)));
				SelectedRule = Rules.FirstOrDefault();

				return Result.AsSuccess();
			}
		}

		private bool CanNew()
		{
			return !IsLoading;
		}

		/// <summary>
		/// The new rule exists only locally until Save. Its site is copied from the current
		/// selection, or is null when no rule or no site is selected.
		/// </summary>
		private Task New()
		{
			using (IsLoadingHelper.Set(f => IsLoading = f))
			{
				var ruleDto = new TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.ZenvirixAgentDeploymentRuleDTO
				{
					CustomerI3D = _customerI3D,
					CustomerSiteI3D = SelectedRule?.SelectedCustomerSite?.I3D,
					Name = LocalizedStrings.AgentDeploymentRulesView_NeueVerteilungsregel
				};

				var viewModel = new RuleViewModel(ruleDto, _allCustomerSites, _allCredentials);

				Rules.Add(viewModel);
				SelectedRule = viewModel;

				return Task.CompletedTask;
			}
		}

		private bool CanDuplicate()
		{
			return SelectedRule != null && !IsLoading;
		}

		private Task Duplicate()
		{
			using (IsLoadingHelper.Set(f => IsLoading = f))
			{
				// GetUpdatedModel includes unsaved edits of the source rule, so the copy carries
				// them too.
				var ruleDto = SelectedRule.GetUpdatedModel().Clone();

				// Zeroing the rule id and every device id marks the copy as not yet stored. Delete
				// (i3D != 0) and CanShowLogs (I3D > 0) use the same test.
				ruleDto.I3D = 0;

				foreach (var device in ruleDto.Devices)
				{
					device.I3D = 0;
				}

				var viewModel = new RuleViewModel(ruleDto, _allCustomerSites, _allCredentials);

				Rules.Add(viewModel);
				SelectedRule = viewModel;

				return Task.CompletedTask;
			}
		}

		private bool CanSave()
		{
			return SelectedRule != null && SelectedRule.HasChanges && !IsLoading;
		}

		/// <summary>
		/// Saves only the selected rule. On error the message is shown and the rule keeps its
		/// pending changes. On success the rule takes over the DTO returned by the service.
		/// </summary>
		private async Task Save()
		{
			using (IsLoadingHelper.Set(f => IsLoading = f))
			{
				var updatedModel = SelectedRule.GetUpdatedModel();

				var saveResult = await _zenvirixAgentService.SaveDeploymentRule(updatedModel);

				if (saveResult.IsError)
				{
					_messageManager.ShowError(string.Format(LocalizedStrings.AgentDeploymentRulesViewModel_Save_BeimSpeichernDerVerteilungsregelIstEinFehlerAufgetreten01, Environment.NewLine, saveResult.Message));
					return;
				}

				SelectedRule.UpdateAfterSave(saveResult.Data);
			}
		}

		private bool CanDelete()
		{
			return SelectedRule != null && !IsLoading;
		}

		private async Task Delete()
		{
			using (IsLoadingHelper.Set(f => IsLoading = f))
			{
				var questionMessage = string.Format(LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WollenSieDieVerteilungsregel1WirklichLöschen0DasKannNichtRückgängigGemachtWerden, Environment.NewLine, SelectedRule.Name);
				var questionCaption = LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen;

				// Only an explicit No aborts the deletion.
				if (_messageManager.Show(questionMessage, questionCaption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
				{
					return;
				}

				var i3D = SelectedRule.GetUpdatedModel().I3D;

				// A rule with id zero was never stored, so it is only removed from the list and
				// the service is not called.
				if (i3D != 0)
				{
					var deleteResult = await _zenvirixAgentService.DeleteDeploymentRule(i3D);

					if (deleteResult.IsError)
					{
						_messageManager.ShowError(string.Format(LocalizedStrings.AgentDeploymentRulesViewModel_Delete_BeimLöschenDerVerteilungsregelIstEinFehlerAufgetreten01, Environment.NewLine, deleteResult.Message));
						return;
					}
				}

				// Removes the rule and selects a neighbouring one, so the selection never points
				// at a removed item.
				SelectedRule = Rules.RemoveAndGetNextSelectedItem(SelectedRule);
			}
		}

		private bool CanSelectActiveDirectoryOu()
		{
			return SelectedRule != null && !IsLoading;
		}

		/// <summary>
		/// Loads the customer's AD organizational units on a thread-pool thread; this command does
		/// not enter the loading scope.
		/// </summary>
		private async Task SelectActiveDirectoryOu()
		{
			var loadOusResult = await Task.Run(() => _assetManagementAdServerService.GetAllAssetManagementAdOrganizationalUnitsByCustomer(_customerI3D));

			if (loadOusResult.IsError)
			{
				_messageManager.ShowError(string.Format(LocalizedStrings.AgentDeploymentRulesViewModel_SelectActiveDirectoryOu_BeimLadenDerOUsIstEinFehlerAufgetreten01, Environment.NewLine, loadOusResult.Message));
				return;
			}

			var vm = IoC.Get<DeploymentRuleSelectAdOuViewModel>();

			// The callback passed here does nothing; the choice is read from vm.SelectedOu after
			// the dialog closes.
			vm.Initialize(f => { }, loadOusResult.Data.Result.ToList());

			var windowSettings = WindowSettings.WithSize(700, 433, 500, 309);
			var selectedOu = await _windowManager.ShowDialogAsync(vm, null, windowSettings);

			// ShowDialogAsync returns a nullable bool, so a cancelled or closed dialog (false or
			// null) leaves the rule unchanged.
			if (selectedOu == true)
			{
				SelectedRule.ActiveDirectoryParentOU = vm.SelectedOu.DistinguishedName;
			}
		}

		private bool CanAddDevice()
		{
			// Device lists apply only to rules of the Device kind; the three device commands share
			// this check.
			return SelectedRule != null && SelectedRule.Kind == Bradefen.Interfaces.ZenvirixAgent.ZenvirixAgentDeploymentRuleKind.Device && !IsLoading;
		}

		/// <summary>
		/// Adds a placeholder device and selects it so its name can be edited at once.
		/// </summary>
		private Task AddDevice()
		{
			var deviceDto = new ZenvirixAgentDeploymentRuleDeviceDTO
			{
				DeviceName = LocalizedStrings.NeuesGerät
			};

			var viewModel = new DeviceViewModel(deviceDto);

			SelectedRule.Devices.Add(viewModel);
			SelectedRule.SelectedDevice = viewModel;

			return Task.CompletedTask;
		}

		private bool CanRemoveDevice()
		{
			return SelectedRule != null && SelectedRule.Kind == Bradefen.Interfaces.ZenvirixAgent.ZenvirixAgentDeploymentRuleKind.Device && SelectedRule.SelectedDevice != null && !IsLoading;
		}

		private Task RemoveDevice()
		{
			// Removes the selected device and moves the selection to a neighbouring entry, or to
			// null when none remains.
			SelectedRule.SelectedDevice = SelectedRule.Devices.RemoveAndGetNextSelectedItem(SelectedRule.SelectedDevice);
			return Task.CompletedTask;
		}

		private bool CanAddInventoryDevices()
		{
			return SelectedRule != null && SelectedRule.Kind == Bradefen.Interfaces.ZenvirixAgent.ZenvirixAgentDeploymentRuleKind.Device && !IsLoading;
		}

		/// <summary>
		/// Offers inventory devices of the selected rule's site that have no agent token yet and
		/// are not already in the rule. The device and token queries run in parallel. Only the
		/// device result is checked for errors; a token result without data counts as an empty
		/// list, so no device is excluded on that ground.
		/// </summary>
		private async Task AddInventoryDevices()
		{
			var devicesTask = _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter { CustomerI3D = _customerI3D });
			var agentsTask = _zenvirixAgentService.GetPermanentLoginTokens(new PermanentLoginTokenFilter { CustomerI3Ds = _customerI3D.ObjectToList(), TokenApplicationType = Bradefen.Interfaces.Monitoring.PermanentToken.TokenApplicationType.RmmAgent });

			await Task.WhenAll(devicesTask, agentsTask);

			if (devicesTask.Result.IsError)
			{
				_messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerGeräteIstEinFehlerAufgetreten01, Environment.NewLine, devicesTask.Result.Message));
				return;
			}

			// A device without a site compares as 0 through GetValueOrDefault. Name matching is
			// case-insensitive: an inventory ShortName "pc01" is dropped when the rule already
			// lists "PC01".
			var devices = devicesTask.Result.Data.Result
				.Where(f => f.CustomerSiteI3D.GetValueOrDefault() == SelectedRule.SelectedCustomerSite.I3D)
				.Where(f => agentsTask.Result?.Data.EmptyIfNull().Any(d => d.DeviceGuid == f.DeviceGuid) != true)
				.Where(f => SelectedRule.Devices.Any(d => string.Equals(d.DeviceName, f.ShortName, StringComparison.InvariantCultureIgnoreCase)) != true)
				.ToList();

			// When the filters remove every device, an information message replaces the selection
			// dialog.
			if (devices.Any() != true)
			{
				var messageWithoutRmmAgent = string.Format(LocalizedStrings.EsWurdenKeineGeräteGefundenDieNochHinzugefügtWerdenKönnen0EsIstEntwederAufAllenGerätenSchonEinRMMAgentInstalliertOderDiesGeräteOhneSindSchonInDerListeEnthalten, Environment.NewLine);
				var captionWithoutRmmAgent = LocalizedStrings.AgentDeploymentRulesViewModel_AddInventoryDevices_KeineWeiterenGeräte;

				_messageManager.Show(messageWithoutRmmAgent, captionWithoutRmmAgent, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}

			var viewModel = IoC.Get<DeploymentRunningJobDevicesViewModel>();

			viewModel.Initialize(devices);

			var windowSettings = WindowSettings.WithSize(600, 600, 600, 500);
			var answer = await _windowManager.ShowDialogAsync(viewModel, null, windowSettings);

			// Only the ShortName of each chosen device is copied into a new device entry; other
			// inventory data is not kept.
			if (answer == true)
			{
				var viewModels = viewModel.SelectedDevices
					.Select(f => new ZenvirixAgentDeploymentRuleDeviceDTO
					{
						DeviceName = f.ShortName
					})
					.Select(f => new DeviceViewModel(f));

				SelectedRule.Devices.AddRange(viewModels);
			}
		}

		private bool CanShowLogs()
		{
			// Logs can only exist for a stored rule, so the id must be positive. GetUpdatedModel
			// is called each time the predicate is evaluated.
			return SelectedRule != null && !IsLoading && SelectedRule.GetUpdatedModel().I3D > 0;
		}

		private async Task ShowLogs()
		{
			using (IsLoadingHelper.Set(f => IsLoading = f))
			{
				var logsViewModel = IoC.Get<LogsViewModel>();
				var loadLogsResult = await logsViewModel.Initialize(SelectedRule.GetUpdatedModel().I3D);

				if (loadLogsResult.IsError)
				{
					_messageManager.ShowError(string.Format(LocalizedStrings.AgentDeploymentRulesViewModel_ShowLogs_BeimLadenDerLogsIstEinFehlerAufgetreten01, Environment.NewLine, loadLogsResult.Message));
					return;
				}

				// An empty log list shows a message instead of an empty dialog.
				if (logsViewModel.Logs.Any() != true)
				{
					_messageManager.Show(LocalizedStrings.AgentDeploymentRulesViewModel_ShowLogs_FürDieseVerteilungsregelGibtEsNochKeineLogs, Resources.LocalizedStrings.Log, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return;
				}

				var windowSettings = WindowSettings.WithSize(700, 433, 500, 309);
				await _windowManager.ShowDialogAsync(logsViewModel, null, windowSettings);
			}
		}

		/// <summary>
		/// Checks every rule, not just the selected one. If any rule has unsaved changes, Yes
		/// allows closing and discards them, and No keeps the screen open. Without changes, the
		/// base class decides.
		/// </summary>
		public override Task<bool> CanCloseAsync(CancellationToken token)
		{
			if (Rules.Any(f => f.HasChanges))
			{
				var question = string.Format(LocalizedStrings.AgentDeploymentRulesViewModel_CanClose_AchtungEsGibtNochUngespeicherteÄnderungen0SollenDieseVerworfenWerden, Environment.NewLine);
				var caption = LocalizedStrings.AgentDeploymentRulesViewModel_CanClose_UngespeicherteÄnderungenVerwerfen;
				var answer = _messageManager.Show(question, caption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes;
				return answer.CompletedTask();
			}

			return base.CanCloseAsync(token);
		}
	}
}
