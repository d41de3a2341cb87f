/*
 * Top-level conductor for the Windows update management screen. The constructor takes five child
 * view models from IoC, creates empty shared lists and wires four async commands. Initialize hands
 * this instance to four of the children, and the failed-history child is set up on every
 * activation instead. RefreshData marks all five children unloaded, empties the shared lists and
 * reloads only the tabs whose SelectedTabIs flag is set. IsLoading and WaitContent hold the busy
 * state and message while commands run.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Castle.Core;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.FailedUpdateHistory;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.ListView;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.UpdateHistory;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews;
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView
{
	public class WindowsUpdateManagementViewModel : Conductor<object>
	{
		#region Private Fields

		/// <summary>
		/// Taken from IoC in the constructor and used only to show the approval policy window.
		/// </summary>
		private readonly IWindowManager _windowManager;
		private SpecialProductSettingsViewModel _specialProductSettingsViewModel;
		private DeviceUpdateSettingsViewModel _deviceUpdateSettingsViewModel;
		private UpdateHistoryViewModel _updateHistoryViewModel;
		private WinUpdateListViewViewModel _winUpdateListViewViewModel;
		private bool _isLoading;
		private string _waitContent;
		private bool _selectedTabIsSpecialProductSettings;
		private bool _selectedTabIsDeviceSettings;
		private bool _selectedTabIsHistory;
		private bool _selectedTabIsListView;
		/// <summary>
		/// RefreshData empties these lists in place rather than replacing them, so their property
		/// setters raise nothing then.
		/// </summary>
		private List<AssetManagementWindowsUpdateDTO> _updates;
		private List<CustomerPreviewDTO> _customers;
		private List<CustomerSiteDTO> _customerSites;
		private List<AssetManagementDeviceDTO> _devices;
		private List<AssetManagementWindowsUpdateHistoryDTO> _updateHistories;
		private List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> _specialProductSettings;
		private List<AssetManagementWindowsUpdateDevicePolicyDTO> _policies;
		private FailedWindowsUpdateHistoryViewModel _failedWindowsUpdateHistoryViewModel;
		private bool _selectedTabIsFailedHistoryView;

		#endregion

		#region Public Properties

		/// <summary>
		/// DoNotWire keeps Castle from injecting this property; the constructor assigns it from
		/// IoC.
		/// </summary>
		[DoNotWire]
		public SpecialProductSettingsViewModel SpecialProductSettingsViewModel
		{
			get => _specialProductSettingsViewModel;
			set => Set(ref _specialProductSettingsViewModel, value);
		}

		[DoNotWire]
		public DeviceUpdateSettingsViewModel DeviceUpdateSettingsViewModel
		{
			get => _deviceUpdateSettingsViewModel;
			set => Set(ref _deviceUpdateSettingsViewModel, value);
		}

		[DoNotWire]
		public UpdateHistoryViewModel UpdateHistoryViewModel
		{
			get => _updateHistoryViewModel;
			set => Set(ref _updateHistoryViewModel, value);
		}

		[DoNotWire]
		public WinUpdateListViewViewModel WinUpdateListViewViewModel
		{
			get => _winUpdateListViewViewModel;
			set => Set(ref _winUpdateListViewViewModel, value);
		}

		[DoNotWire]
		public FailedWindowsUpdateHistoryViewModel FailedWindowsUpdateHistoryViewModel
		{
			get => _failedWindowsUpdateHistoryViewModel;
			set => Set(ref _failedWindowsUpdateHistoryViewModel, value);
		}

		public List<AssetManagementWindowsUpdateDTO> Updates
		{
			get => _updates;
			set => Set(ref _updates, value);
		}

		public List<AssetManagementWindowsUpdateHistoryDTO> UpdateHistories
		{
			get => _updateHistories;
			set => Set(ref _updateHistories, value);
		}

		public List<CustomerPreviewDTO> Customers
		{
			get => _customers;
			set => Set(ref _customers, value);
		}

		public List<CustomerSiteDTO> CustomerSites
		{
			get => _customerSites;
			set => Set(ref _customerSites, value);
		}

		public List<AssetManagementDeviceDTO> Devices
		{
			get => _devices;
			set => Set(ref _devices, value);
		}

		public List<AssetManagementWindowsUpdateDevicePolicyDTO> Policies
		{
			get => _policies;
			set => Set(ref _policies, value);
		}

		public List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> SpecialProductSettings
		{
			get => _specialProductSettings;
			set => Set(ref _specialProductSettings, value);
		}

		public bool IsLoading
		{
			get => _isLoading;
			set => Set(ref _isLoading, value);
		}

		public string WaitContent
		{
			get => _waitContent;
			set => Set(ref _waitContent, value);
		}

		/// <summary>
		/// Each SelectedTabIs flag decides whether RefreshData reloads that tab; if several are
		/// true, each matching tab reloads in turn.
		/// </summary>
		public bool SelectedTabIsHistory
		{
			get => _selectedTabIsHistory;
			set => Set(ref _selectedTabIsHistory, value);
		}

		public bool SelectedTabIsDeviceSettings
		{
			get => _selectedTabIsDeviceSettings;
			set => Set(ref _selectedTabIsDeviceSettings, value);
		}

		public bool SelectedTabIsSpecialProductSettings
		{
			get => _selectedTabIsSpecialProductSettings;
			set => Set(ref _selectedTabIsSpecialProductSettings, value);
		}

		public bool SelectedTabIsListView
		{
			get => _selectedTabIsListView;
			set => Set(ref _selectedTabIsListView, value);
		}

		public bool SelectedTabIsFailedHistoryView
		{
			get => _selectedTabIsFailedHistoryView;
			set => Set(ref _selectedTabIsFailedHistoryView, value);
		}
		#endregion
		
		#region Commands

		/// <summary>
		/// All four are assigned once, in InitiateCommands.
		/// </summary>
		public ICommand OpenPolicyApprovalSettingsCommand { get; set; }
		public ICommand ReloadDataCommand { get; set; }
		public ICommand OpenSpecialProductSettingsCommand { get; set; }
		public ICommand OpenWindowsUpdateInformationCommand { get; set; }

		#endregion

		#region Constructor

		/// <summary>
		/// The children are resolved before InitiateCommands, because the can-execute delegates
		/// call into SpecialProductSettingsViewModel.
		/// </summary>
		public WindowsUpdateManagementViewModel()
		{
			_windowManager = IoC.Get<IWindowManager>();

			DisplayName = LocalizedStrings.WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement;
			SpecialProductSettingsViewModel = IoC.Get<SpecialProductSettingsViewModel>();
			DeviceUpdateSettingsViewModel = IoC.Get<DeviceUpdateSettingsViewModel>();
			UpdateHistoryViewModel = IoC.Get<UpdateHistoryViewModel>();
			WinUpdateListViewViewModel = IoC.Get<WinUpdateListViewViewModel>();
			FailedWindowsUpdateHistoryViewModel = IoC.Get<FailedWindowsUpdateHistoryViewModel>();
			Updates = new List<AssetManagementWindowsUpdateDTO>();
			UpdateHistories = new List<AssetManagementWindowsUpdateHistoryDTO>();
			Customers = new List<CustomerPreviewDTO>();
			CustomerSites = new List<CustomerSiteDTO>();
			Devices = new List<AssetManagementDeviceDTO>();
			Policies = new List<AssetManagementWindowsUpdateDevicePolicyDTO>();
			SpecialProductSettings = new List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>();

			InitiateCommands();
		}

		public void InitiateCommands()
		{
			OpenPolicyApprovalSettingsCommand = new AsyncCommand(OpenPolicyApprovalSettings);
			ReloadDataCommand = new AsyncCommand(RefreshData);
			// The can-execute delegates are checked by the DevExpress AsyncCommand, so these two
			// commands stay disabled while the delegates return false.
			OpenSpecialProductSettingsCommand = new AsyncCommand(OpenSpecialProducts, CanOpenSpecialProduct);
			OpenWindowsUpdateInformationCommand = new AsyncCommand(OpenWindowsUpdateInformation, CanOpenInformation);
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Must be called by the owner after construction; FailedWindowsUpdateHistoryViewModel is
		/// not included and is initialized in OnActivateAsync.
		/// </summary>
		public void Initialize()
		{
			SpecialProductSettingsViewModel.Initialize(this);
			DeviceUpdateSettingsViewModel.Initialize(this);
			UpdateHistoryViewModel.Initialize(this);
			WinUpdateListViewViewModel.Initialize(this);
		}

		/// <summary>
		/// Runs on every activation, so the failed history is initialized again, with both flags
		/// true, each time the screen is activated.
		/// </summary>
		protected override async Task OnActivateAsync(CancellationToken cancellationToken)
		{
			await FailedWindowsUpdateHistoryViewModel.Initialize(true, true);
		}

		#endregion

		#region Methods

		/// <summary>
		/// The policy view model is loaded before its window opens. If Initialize throws, the
		/// finally block still clears the loading state and no window is shown.
		/// </summary>
		private async Task OpenPolicyApprovalSettings()
		{
			ApprovalPolicySettingsViewModel viewModel = IoC.Get<ApprovalPolicySettingsViewModel>();
			WaitContent = LocalizedStrings.WindowsUpdateManagementViewModel_OpenPolicyApprovalSettings_LadeRichtlinien;
			IsLoading = true;
			try
			{
				await viewModel.Initialize();
			}
			finally
			{
				IsLoading = false;
				WaitContent = string.Empty;
			}
			
			WindowSettings windowSettings = WindowSettings.WithSize(850, 740, 850, 740);
			await _windowManager.ShowWindowAsync(viewModel, settings: windowSettings);
		}

		private bool CanOpenSpecialProduct()
		{
			return SpecialProductSettingsViewModel.CanOpenSpecialProductSettings();
		}

		private async Task OpenSpecialProducts()
		{
			WaitContent = LocalizedStrings.WindowsUpdateManagementViewModel_OpenSpecialProducts_Lade_Ausnahmeregeln;
			// The loading scope covers only the await. WaitContent is not cleared afterwards here,
			// unlike in OpenPolicyApprovalSettings.
			using (IsLoadingHelper.Set(x => IsLoading = x))
			{
				await SpecialProductSettingsViewModel.OpenSpecialProductSettings();
			}
		}

		private bool CanOpenInformation()
		{
			// Needs the special-product tab to be selected and the child's own check to pass.
			return SelectedTabIsSpecialProductSettings && SpecialProductSettingsViewModel.CanOpenInformation();
		}

		private async Task OpenWindowsUpdateInformation()
		{
			await SpecialProductSettingsViewModel.OpenWindowsUpdateInformation();
		}

		/// <summary>
		/// The loaded flags and shared lists are reset first, so the selected tab then fetches
		/// fresh data. Tabs that are not selected are only marked unloaded here. Example: with just
		/// SelectedTabIsHistory true, only UpdateHistoryViewModel.LoadAndCreateData runs, with its
		/// current SelectedTreeItem.
		/// </summary>
		private async Task RefreshData()
		{
			WaitContent = LocalizedStrings.AktualisiereDaten;
			// A using declaration, so the loading scope lasts until the method returns and covers
			// every await below.
			using var loading = IsLoadingHelper.Set(x => IsLoading = x);
			SpecialProductSettingsViewModel.IsLoaded = false;
			DeviceUpdateSettingsViewModel.IsLoaded = false;
			WinUpdateListViewViewModel.IsLoaded = false;
			UpdateHistoryViewModel.IsLoaded = false;
			FailedWindowsUpdateHistoryViewModel.IsLoaded = false;
			Updates.Clear();
			UpdateHistories.Clear();
			Customers.Clear();
			CustomerSites.Clear();
			Devices.Clear();
			Policies.Clear();
			SpecialProductSettings.Clear();

			if (SelectedTabIsSpecialProductSettings)
			{
				await SpecialProductSettingsViewModel.LoadData();
			}
			
			if (SelectedTabIsDeviceSettings)
			{
				// Passes the current selection back in, so the reload is built for the same tree
				// item.
				await DeviceUpdateSettingsViewModel.LoadAndCreateData(DeviceUpdateSettingsViewModel.SelectedTreeItem);
			}
			
			if (SelectedTabIsHistory)
			{
				await UpdateHistoryViewModel.LoadAndCreateData(UpdateHistoryViewModel.SelectedTreeItem);
			}
			
			if (SelectedTabIsListView)
			{
				await WinUpdateListViewViewModel.LoadData();
			}

			if (SelectedTabIsFailedHistoryView)
			{
				await FailedWindowsUpdateHistoryViewModel.CreateHistoryGrid();
			}
		}

		#endregion
	}
}
