using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.AgentDashboard.AgentUpdateGroupManagement;
using DocuBoard.WPF.Views.Deployment.AgentDeploymentRules;
using DocuBoard.WPF.Views.Deployment.CustomerSiteCredentials;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard
{
	/// <summary>
	/// Shows a customer's sites with their devices and agents; devices are moved between sites by drag and drop.
	/// Opens the agent update groups, the agent deployment rules and the site credentials.
	/// </summary>
	public class AgentDashboardViewModel : Screen
	{
		private readonly ICustomerService _customerService;
		private readonly ICustomerSiteService _customerSiteService;
		private readonly IAssetManagementServerService _assetManagementServerService;
		private readonly IZenvirixAgentService _zenvirixAgentService;
		private readonly IMessageManager _messageManager;
		private readonly IWindowManager _windowManager;
		private AccountSearchItemDTO _selectedCustomer;

		public BindableCollection<AccountSearchItemDTO> Customers { get; } = new BindableCollection<AccountSearchItemDTO>();
		public ObservableCollection<AgentDashboardTreeItem> Details { get; } = new ObservableCollection<AgentDashboardTreeItem>();

		public AccountSearchItemDTO SelectedCustomer
		{
			get => _selectedCustomer;
			set
			{
				Set(ref _selectedCustomer, value);
				_ = LoadCustomerDetails();
			}
		}

		public AgentDashboardViewModel(ICustomerService customerService, ICustomerSiteService customerSiteService,
			IAssetManagementServerService assetManagementServerService, IZenvirixAgentService zenvirixAgentService,
			IMessageManager messageManager, IWindowManager windowManager)
		{
			_customerService = customerService;
			_customerSiteService = customerSiteService;
			_assetManagementServerService = assetManagementServerService;
			_zenvirixAgentService = zenvirixAgentService;
			_messageManager = messageManager;
			_windowManager = windowManager;
		}

		public static string GetRoleName(CustomerSiteSpecialDeviceRole role)
		{
			return role == CustomerSiteSpecialDeviceRole.Sitemaster ? "Sitemaster" : "Fallback";
		}

		public async Task Initialize()
		{
			var result = await _customerService.SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest
			{
				Filter = new AccountSearchFilter { IsActive = true, AccountType = AccountType.Customer, ForceSearchInOldStructure = true },
				EntriesPerPage = int.MaxValue,
				Page = 1
			});
			if (result.IsError)
			{
				_messageManager.ShowError(string.Format(LocalizedStrings.AgentDashboardViewModel_LoadAllCustomers_BeimLadenDerKundenIstFolgenderFehlerAufgetreten01,
					Environment.NewLine, result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			Customers.Clear();
			Customers.AddRange(result.Data.Result.OfType<AccountSearchItemDTO>().OrderBy(f => f.AccountName));
			if (SelectedCustomer == null)
				SelectedCustomer = Customers.FirstOrDefault();
		}

		public async Task LoadCustomerDetails()
		{
			Details.Clear();
			if (SelectedCustomer == null)
				return;
			int customerI3D = SelectedCustomer.I3D;
			var sites = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter { CustomerI3Ds = new List<int> { customerI3D } });
			var devices = await _assetManagementServerService.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = customerI3D });
			var agents = await _zenvirixAgentService.GetPermanentLoginTokens(new PermanentLoginTokenFilter { CustomerI3Ds = new List<int> { customerI3D } });
			if (sites.IsError || devices.IsError || agents.IsError)
			{
				_messageManager.ShowError(LocalizedStrings.AgentDashboardViewModel_LoadCustomerDetails_BeimLadenDerDatenIstEinFehlerAufgetreten,
					LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			var specialDevices = await _customerSiteService.GetCustomerSiteSpecialDevices(new CustomerSiteSpecialDeviceFilter
			{
				CustomerSiteI3Ds = sites.Data.Select(f => f.I3D).ToList()
			});
			if (specialDevices.IsError)
			{
				_messageManager.ShowError(LocalizedStrings.AgentDashboardViewModel_LoadCustomerDetails_BeimLadenDerDatenIstEinFehlerAufgetreten,
					LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			foreach (var item in AgentDashboardTreeItem.CreateForCustomer(customerI3D, sites.Data, devices.Data, agents.Data, specialDevices.Data))
				Details.Add(item);
		}

		public async Task DragDropAddDeviceToCustomerSite(AgentDashboardTreeItem device, AgentDashboardTreeItem customerSite)
		{
			var loaded = await _assetManagementServerService.GetAssetManagementDeviceById(device.DeviceI3D.Value);
			if (loaded.IsError)
			{
				_messageManager.ShowError(string.Format(LocalizedStrings.AgentDashboardViewModel_DragDropAddDeviceToCustomerSite_Fehler_beim_Laden_des_Gerätes__0____1_,
					device.DeviceName, loaded.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			loaded.Data.CustomerSiteI3D = customerSite.CustomerSiteI3D;
			var saved = await _assetManagementServerService.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = loaded.Data });
			if (saved.IsError)
			{
				_messageManager.ShowError(string.Format(LocalizedStrings.AgentDashboardViewModel_DragDropAddDeviceToCustomerSite_Fehler_beim_Speichern_des_Gerätes__0____1_,
					device.DeviceName, saved.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			await LoadCustomerDetails();
		}

		public async Task ManageAgentUpdateGroups()
		{
			var viewModel = IoC.Get<AgentUpdateGroupManagementViewModel>();
			await _windowManager.ShowWindowAsync(viewModel, settings: viewModel.WindowSettings);
			await viewModel.Initialize();
		}

		public async Task ManageAgentDeploymentRules()
		{
			if (SelectedCustomer == null)
				return;
			var viewModel = IoC.Get<AgentDeploymentRulesViewModel>();
			var result = await viewModel.Initialize(SelectedCustomer.I3D, SelectedCustomer.AccountName);
			if (result.IsError)
			{
				_messageManager.ShowError(string.Format(LocalizedStrings.AgentDashboardViewModel_ManageAgentDeploymentRules_BeimLadenDerVerteilungsregelnIstEinFehlerAufgetreten01,
					Environment.NewLine, result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			await _windowManager.ShowDialogAsync(viewModel, settings: WindowSettings.WithSize(1000, 600, 700, 500));
		}

		public async Task ManageCredentials()
		{
			if (SelectedCustomer == null)
				return;
			var viewModel = IoC.Get<CustomerSiteCredentialsViewModel>();
			var result = await viewModel.Initialize(SelectedCustomer.I3D, SelectedCustomer.AccountName);
			if (result.IsError)
			{
				_messageManager.ShowError(string.Format(LocalizedStrings.AgentDashboardViewModel_ManageCredentials_BeimLadenDerAnmeldedatenIstEinFehlerAufgetreten01,
					Environment.NewLine, result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			await _windowManager.ShowDialogAsync(viewModel, settings: WindowSettings.WithSize(800, 500, 600, 400));
		}
	}
}
