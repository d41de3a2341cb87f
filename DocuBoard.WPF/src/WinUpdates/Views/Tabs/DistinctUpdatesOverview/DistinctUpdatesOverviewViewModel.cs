/*
 * Lists distinct Windows updates and, for the selected one, shows how its install states spread
 * across devices. DoInitialize and ReloadData fill _loadedUpdates from the update service and turn
 * each entry into a row of DistinctUpdates. Setting SelectedUpdate starts GeneratePieChart without
 * awaiting it. That method loads per-device install records for the update's UpdateID, counts them
 * into four pie slices, then fetches devices, customer sites and customers to sort the devices
 * into four status lists. The collections are created once in the constructor and later only
 * cleared and refilled. Two commands open an exception-rule window prefilled from the selected
 * update.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Models;
using DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DistinctUpdatesOverview
{
	public class DistinctUpdatesOverviewViewModel : RiverViewModel
	{
		private readonly IMessageManager _messageManager;
		private readonly IWindowManager _windowManager;
		private readonly IWindowsUpdateService _windowsUpdateService;
		private readonly ICustomerService _customerService;
		private readonly ICustomerSiteService _customerSiteService;
		private readonly IAssetManagementServerService _assetManagementServerService;

		private WindowsUpdateOverviewModel _selectedUpdate;
		private ObservableCollection<WindowsUpdateOverviewModel> _distinctUpdates;

		private List<WindowsUpdateDeviceDTO> _loadedUpdates;

		private bool _isChartLoading;
		private string _chartLoadingText;
		private ObservableCollection<ColoredPiePart> _pieChart;
		private string _chartUpdateTitle;
		private string _chartLabelContent;

		private ObservableCollection<DeviceInfoModel> _installedDevices;
		private ObservableCollection<DeviceInfoModel> _installingDevices;
		private ObservableCollection<DeviceInfoModel> _notInstalledDevices;
		private ObservableCollection<DeviceInfoModel> _supersededDevices;

		private List<string> _errorMessages;

		public DistinctUpdatesOverviewViewModel(IMessageManager messageManager, IWindowManager windowManager,
			IWindowsUpdateService windowsUpdateService, ICustomerService customerService,
			ICustomerSiteService customerSiteService, IAssetManagementServerService assetManagementServerService)
			: base(messageManager, LocalizedStrings.WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement,
				WindowSettings.WithSize(1500, 806, 1000, 603))
		{
			_messageManager = messageManager;
			_windowManager = windowManager;
			_windowsUpdateService = windowsUpdateService;
			_customerService = customerService;
			_customerSiteService = customerSiteService;
			_assetManagementServerService = assetManagementServerService;

			// Creates every collection before any load or binding runs. GeneratePieChart,
			// ReloadData and GenerateUpdateList call Clear or Add on these collections and assume
			// they are non-null.
			GenerateLists();
		}

		public override void InitCommands()
		{
			base.InitCommands();

			ReloadCommand = new AsyncCommand(ReloadData);
			// Each add command has a can-execute check, so it is enabled only when an update is
			// selected and the relevant identifier is not blank.
			AddNewExceptionRuleFromUpdateIdCommand = new AsyncCommand(AddNewExceptionRuleFromUpdateId,
				CanAddExceptionRuleFromUpdateId);
			AddNewExceptionRuleFromKbNumberCommand = new AsyncCommand(AddNewExceptionRuleFromKbNumber,
				CanAddExceptionRuleFromKbNumber);
		}

		/// <summary>
		/// Replaces the backing lists and collections through the properties, so the Set calls
		/// raise change notifications for the new instances.
		/// </summary>
		private void GenerateLists()
		{
			_loadedUpdates = new List<WindowsUpdateDeviceDTO>();
			_errorMessages = new List<string>();
			DistinctUpdates = new ObservableCollection<WindowsUpdateOverviewModel>();
			PieChart = new ObservableCollection<ColoredPiePart>();
			InstalledDevices = new ObservableCollection<DeviceInfoModel>();
			InstallingDevices = new ObservableCollection<DeviceInfoModel>();
			NotInstalledDevices = new ObservableCollection<DeviceInfoModel>();
			SupersededDevices = new ObservableCollection<DeviceInfoModel>();
		}

		#region Properties

		public ObservableCollection<WindowsUpdateOverviewModel> DistinctUpdates
		{
			get => _distinctUpdates;
			set => Set(ref _distinctUpdates, value);
		}

		public WindowsUpdateOverviewModel SelectedUpdate
		{
			get => _selectedUpdate;
			// The setter stores the value first because GeneratePieChart reads SelectedUpdate. The
			// chart task is not awaited, so the setter returns before any device data arrives.
			set
			{
				Set(ref _selectedUpdate, value);
				GeneratePieChart().Forget();
			}
		}

		public bool IsChartLoading
		{
			get => _isChartLoading;
			set => Set(ref _isChartLoading, value);
		}

		public string ChartLoadingText
		{
			get => _chartLoadingText;
			set => Set(ref _chartLoadingText, value);
		}

		public ObservableCollection<ColoredPiePart> PieChart
		{
			get => _pieChart;
			set => Set(ref _pieChart, value);
		}

		public string ChartUpdateTitle
		{
			get => _chartUpdateTitle;
			set => Set(ref _chartUpdateTitle, value);
		}

		public string ChartLabelContent
		{
			get => _chartLabelContent;
			set => Set(ref _chartLabelContent, value);
		}

		public ObservableCollection<DeviceInfoModel> InstalledDevices
		{
			get => _installedDevices;
			set => Set(ref _installedDevices, value);
		}

		public ObservableCollection<DeviceInfoModel> InstallingDevices
		{
			get => _installingDevices;
			set => Set(ref _installingDevices, value);
		}

		public ObservableCollection<DeviceInfoModel> NotInstalledDevices
		{
			get => _notInstalledDevices;
			set => Set(ref _notInstalledDevices, value);
		}

		public ObservableCollection<DeviceInfoModel> SupersededDevices
		{
			get => _supersededDevices;
			set => Set(ref _supersededDevices, value);
		}

		#endregion

		#region Commands

		public ICommand ReloadCommand { get; set; }

		public ICommand AddNewExceptionRuleFromUpdateIdCommand { get; set; }

		public ICommand AddNewExceptionRuleFromKbNumberCommand { get; set; }

		#endregion

		#region Overrides

		protected override async Task DoInitialize()
		{
			// Load errors are not thrown. LoadUpdateData adds them to _errorMessages, and they are
			// shown here in one dialog.
			await LoadUpdateData();

			if (_errorMessages.Any())
			{
				// Joins the collected messages with newlines, so two failures appear as two lines
				// in a single error box. The list is cleared afterwards so the same messages are
				// not shown again later.
				MessageManager.ShowError(string.Join(Environment.NewLine, _errorMessages),
					LocalizedStrings.MicrosoftPatchManagementSettingsViewModel_Initialize_Es_sind_Fehler_aufgetreten);
				_errorMessages.Clear();
			}

			GenerateUpdateList();
		}

		private async Task LoadUpdateData()
		{
			// On an error result, the method logs the failure and returns without assigning
			// anything, so _loadedUpdates keeps its current content. After the Clear in
			// ReloadData, that content is an empty list and no rows are produced.
			Result<List<WindowsUpdateDeviceDTO>> result = await _windowsUpdateService.GetDistinctWindowsUpdates();

			if (result.IsError)
			{
				_errorMessages.Add(LocalizedStrings
					.ExceptionRuleManagementViewModel_LoadUpdates_Es_ist_ein_Fehler_beim_Laden_der_Updates_aufgetreten_);
				DocuBoardLogging.DocuBoardUiLogger.Error($"{GetType()} - {result.Message}", result.Exception);
				return;
			}

			// Result.Data may be null. GenerateUpdateList handles that through EmptyIfNull, and
			// the Clear call in ReloadData skips a null list.
			_loadedUpdates = result.Data;
		}

		/// <summary>
		/// Appends one WindowsUpdateOverviewModel per loaded DTO, in service order. Callers must
		/// clear DistinctUpdates first, or the same updates are added twice.
		/// </summary>
		private void GenerateUpdateList()
		{
			if (!_loadedUpdates.EmptyIfNull().Any())
			{
				return;
			}

			foreach (WindowsUpdateDeviceDTO update in _loadedUpdates)
			{
				DistinctUpdates.Add(new WindowsUpdateOverviewModel(update));
			}
		}

		/// <summary>
		/// This view model does not support saving; any call to Save throws NotSupportedException.
		/// </summary>
		protected override Task Save() => throw new NotSupportedException();

		#endregion

		private async Task ReloadData()
		{
			// Clearing the selection first disables both add commands through their can-execute
			// checks. The setter also runs GeneratePieChart, which returns at its null guard
			// without loading anything.
			SelectedUpdate = null;
			// The null-conditional covers the case where LoadUpdateData stored a null result.Data.
			_loadedUpdates?.Clear();
			DistinctUpdates.Clear();

			await LoadUpdateData();

			GenerateUpdateList();
		}

		private bool CanAddExceptionRuleFromUpdateId() =>
			SelectedUpdate != null &&
			!string.IsNullOrWhiteSpace(SelectedUpdate
				.UpdateID); // User darf nur Ausschluss hinzufügen, wenn Update ausgewählt ist und dieses eine UpdateId hat (sonst kann nichts ins Ausschlussverzeichnis geschrieben werden).
		/// <summary>
		/// Passes the UpdateID and leaves the KB field null, matching ExceptionRuleKind.Update.
		/// Initialize is started without awaiting, so the window may open while the rule view model
		/// is still initializing.
		/// </summary>
		private Task AddNewExceptionRuleFromUpdateId()
		{
			ExceptionRuleManagementViewModel viewModel = IoC.Get<ExceptionRuleManagementViewModel>();
			viewModel.Initialize(new ExceptionRuleManagementViewModelInitParams(ExceptionRuleKind.Update,
				SelectedUpdate.UpdateID, null, SelectedUpdate.Title)).Forget();
			return _windowManager.ShowRiverWindowAsync(viewModel);
		}

		private bool CanAddExceptionRuleFromKbNumber() =>
			SelectedUpdate != null &&
			!string.IsNullOrWhiteSpace(SelectedUpdate.KBArticle); // User kann nur Ausschluss von Updates basierend auf Kb-Nummer anlegen, wenn ein Update ausgewählt wurde und ein Update eine Kb-Nummer enthält (sonst wird keine Ausschlussregel für Kb-Artikel eingetragen).
		/// <summary>
		/// Mirror of the update-id variant: the UpdateID argument is null and the selected KB
		/// article fills the KB slot for ExceptionRuleKind.KbArticle.
		/// </summary>
		private Task AddNewExceptionRuleFromKbNumber()
		{
			ExceptionRuleManagementViewModel viewModel = IoC.Get<ExceptionRuleManagementViewModel>();
			viewModel.Initialize(new ExceptionRuleManagementViewModelInitParams(ExceptionRuleKind.KbArticle, null,
				SelectedUpdate.KBArticle, SelectedUpdate.Title)).Forget();
			return _windowManager.ShowRiverWindowAsync(viewModel);
		}

		private async Task GeneratePieChart()
		{
			// The method returns at once when a chart load is already running, when nothing is
			// selected, or when the update has no UpdateID to filter by.
			if (IsChartLoading || SelectedUpdate == null || string.IsNullOrWhiteSpace(SelectedUpdate.UpdateID))
			{
				return;
			}

			// Resets all chart output before the requests start, so results from the previous
			// update never mix with the new one.
			PieChart.Clear();
			InstalledDevices.Clear();
			InstallingDevices.Clear();
			NotInstalledDevices.Clear();
			SupersededDevices.Clear();
			ChartUpdateTitle = SelectedUpdate.Title;
			ChartLoadingText = LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart_Lade_Updatespezifische_Daten____;
			ChartLabelContent = string.Empty;

			// The helper receives a setter for IsChartLoading, the flag the guard above tests.
			// Every early return below stays inside this using block.
			using (IsLoadingHelper.Set(x => IsChartLoading = x))
			{
				// Lade alle Installationen des Updates (anhand UpdateID)
				Result<List<WindowsUpdateDeviceInformationDTO>> installationsResult =
					await _windowsUpdateService.GetWindowsUpdateDeviceInformationByFilter(
						new WindowsUpdateDeviceInformationFilter
						{
							UpdateIDs = SelectedUpdate.UpdateID.ObjectToList()
						});
				// On a failed install query, the chart stays empty with only the title and loading
				// text set, and the failure goes to the UI log.
				if (installationsResult.IsError)
				{
					DocuBoardLogging.DocuBoardUiLogger.Error(
						$"{GetType()} - Fehler beim Laden der Installationsinformationen {SelectedUpdate.UpdateID}: {installationsResult.Message}",
						installationsResult.Exception);
					return;
				}

				List<WindowsUpdateDeviceInformationDTO> deviceInfos = installationsResult.Data;

				// The label uses the number of install records. One record gives the singular
				// text; three records give the plural format string filled with 3.
				ChartLabelContent = deviceInfos.Count == 1
					? LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart__1_Gerät
					: string.Format(LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart__0__Geräte,
						deviceInfos.Count);

				// Tortendiagrammeintrag hinzufügen
				PieChart.Add(new ColoredPiePart(
					LocalizedStrings.SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_Installiert,
					deviceInfos.Count(x => x.InstallStatus == WindowsUpdateInstallState.Installed),
					ColoredPiePart.FlatGreen));

				PieChart.Add(new ColoredPiePart(
					LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart_Wird_gerade_installiert,
					deviceInfos.Count(x => x.InstallStatus == WindowsUpdateInstallState.Installing),
					ColoredPiePart.FlatYellow));

				PieChart.Add(new ColoredPiePart(
					LocalizedStrings.SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_NichtInstalliert,
					deviceInfos.Count(x => x.InstallStatus == WindowsUpdateInstallState.NotInstalled),
					ColoredPiePart.FlatRed));

				PieChart.Add(new ColoredPiePart("Ersetzt durch neueres Update",
					deviceInfos.Count(x => x.InstallStatus == WindowsUpdateInstallState.Superseded), ColoredPiePart.FlatGray));

				// Lade Geräteinformationen
				Result<AssetManagementDeviceResponseDTO> assetManagementDevicesResult =
					await _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter
					{
						DeviceI3Ds = deviceInfos.Select(x => x.DeviceI3D).ToList()
					});
				if (assetManagementDevicesResult.IsError)
				{
					DocuBoardLogging.DocuBoardUiLogger.Error(
						$"{GetType()} - Fehler beim Laden der Geräte: {assetManagementDevicesResult.Message}",
						assetManagementDevicesResult.Exception);
					return;
				}

				// Device lookups go through Data.Result of the response DTO; the install records
				// supply the device ids used for the request.
				List<AssetManagementDeviceDTO> devices = assetManagementDevicesResult.Data.Result.ToList();

				// Lade alle Kundenstandorte, die in den geladenen Geräten verwendet werden
				Task<Result<List<CustomerSiteDTO>>> customerSiteGetResult = _customerSiteService.GetCustomerSites(
					new CustomerSiteFilter
					{
						SiteI3Ds = devices.Where(y => y.CustomerSiteI3D.HasValue)
							.Select(x => x.CustomerSiteI3D.Value)
							.ToList()
					});

				// Lade alle Kunden, die in den geladenen Geräten verwendet werden
				Task<Result<List<CustomerPreviewDTO>>> customerResult =
					_customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);

				// Both requests are started before this line and run concurrently. Once WhenAll
				// completes, reading .Result does not block.
				await Task.WhenAll(customerResult, customerSiteGetResult);

				List<CustomerPreviewDTO> customers = customerResult.Result.Data;
				List<CustomerSiteDTO> customerSites = customerSiteGetResult.Result.Data;

				// Only devices whose I3D occurs among the install records are listed. Devices
				// without a matching customer are skipped, so the four lists can total fewer
				// entries than the pie slices. For example, five records with one device lacking a
				// customer give five slice counts but four list rows.
				foreach (AssetManagementDeviceDTO device in devices.Where(x => deviceInfos.Select(y => y.DeviceI3D).Contains(x.I3D)))
				{
					// With several install records for the same device, only the first one decides
					// its list.
					WindowsUpdateDeviceInformationDTO? deviceInstalledInfo =
						deviceInfos.FirstOrDefault(x => x.DeviceI3D == device.I3D);
					if (deviceInstalledInfo is null)
					{
						continue;
					}

					CustomerPreviewDTO? customer = customers.FirstOrDefault(x => x.I3D == device.CustomerI3D);
					if (customer is null)
					{
						continue;
					}

					// The site may be missing. Each case below then shows the localized "without
					// site" text instead of a name, which also applies when the name is blank.
					CustomerSiteDTO? customerSite = customerSites.FirstOrDefault(x => x.I3D == device.CustomerSiteI3D);

					// Ermittle anhand des Installationsstatus, wohin die Geräteinfo im Diagramm hinzugefügt werden soll.
					switch (deviceInstalledInfo.InstallStatus)
					{
						case WindowsUpdateInstallState.Installed:
							InstalledDevices.Add(new DeviceInfoModel(customer.Name,
								string.IsNullOrWhiteSpace(customerSite?.Name)
									? LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart_Ohne_Standort
									: customerSite.Name, device.ShortName));
							break;
						case WindowsUpdateInstallState.Installing:
							InstallingDevices.Add(new DeviceInfoModel(customer.Name,
								string.IsNullOrWhiteSpace(customerSite?.Name)
									? LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart_Ohne_Standort
									: customerSite.Name, device.ShortName));
							break;
						case WindowsUpdateInstallState.NotInstalled:
							NotInstalledDevices.Add(new DeviceInfoModel(customer.Name,
								string.IsNullOrWhiteSpace(customerSite?.Name)
									? LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart_Ohne_Standort
									: customerSite.Name, device.ShortName));
							break;
						case WindowsUpdateInstallState.Superseded:
							SupersededDevices.Add(new DeviceInfoModel(customer.Name,
								string.IsNullOrWhiteSpace(customerSite?.Name)
									? LocalizedStrings.DistinctUpdatesOverviewViewModel_GeneratePieChart_Ohne_Standort
									: customerSite.Name, device.ShortName));
							break;
					}
				}
			}
		}
	}
}
