/*
 * Edit view model for a Windows service check and its optional self-healing settings. In create
 * mode it starts a new check with empty inputs; in edit mode it rebuilds CheckInput and
 * SelfHealInput from the JSON stored on Check. Either way it then fills WindowsServices, which
 * feeds the add-name dialog for both lists. Other commands remove the selected name, add the
 * device's automatic services, or copy check names into the self-healing list. CanSave enforces
 * the minimum content and sets WarningText to explain why saving is blocked.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck
{
	public class MonWinServiceCheckEditViewModel : MonCheckEditBaseViewModel
	{
		private readonly IWindowManager _windowManager;
		private MonWinServiceCheckInput _checkInput;
		private string _selectedCheckService;
		private string _selectedSelfHealName;
		private MonWinServiceSelfHealingInput _selfHealInput;
		/// <summary>
		/// Candidate services for the add-name dialog and the caption converter; the loaders append
		/// to it rather than replace it.
		/// </summary>
		private BindableCollection<AssetManagementServiceDTO> _windowsServices;

		public MonWinServiceCheckEditViewModel(IWindowManager windowManager)
		{
			_windowManager = windowManager;
			InitCommands();
			WindowsServices = new BindableCollection<AssetManagementServiceDTO>();
		}

		public ICommand AddCheckServiceNameCommand { get; private set; }
		public ICommand RemoveCheckServiceNameCommand { get; private set; }
		public ICommand AddAllCheckServicesCommand { get; private set; }
		public ICommand AddSelfHealingServiceNameCommand { get; private set; }
		public ICommand RemoveSelfHealingServiceNameCommand { get; private set; }
		public ICommand CopyToSelfHealingServiceNameCommand { get; private set; }

		public string SelectedCheckService
		{
			get { return _selectedCheckService; }
			set { Set(ref _selectedCheckService, value); }
		}

		public MonWinServiceCheckInput CheckInput
		{
			get { return _checkInput; }
			set
			{
				Set(ref _checkInput, value);
			}
		}

		public string SelectedSelfHealName
		{
			get { return _selectedSelfHealName; }
			set { Set(ref _selectedSelfHealName, value); }
		}

		protected override string CheckName => LocalizedStrings.DiensteCheck;

		public MonWinServiceSelfHealingInput SelfHealInput
		{
			get { return _selfHealInput; }
			set { Set(ref _selfHealInput, value); }
		}

		protected override MonCheckInputBase MonCheckInput => CheckInput;

		/// <summary>
		/// The base class receives the self-healing input only while RestartService is on;
		/// otherwise it gets null, whatever names the list holds.
		/// </summary>
		protected override MonSelfHealingInputBase MonSelfHealInput => SelfHealInput.RestartService ? SelfHealInput : null;

		public BindableCollection<AssetManagementServiceDTO> WindowsServices
		{
			get { return _windowsServices; }
			set { Set(ref _windowsServices, value); }
		}

		private void InitCommands()
		{
			AddCheckServiceNameCommand = new DelegateCommand(AddCheckServiceName);
			RemoveCheckServiceNameCommand = new DelegateCommand(RemoveCheckServiceName, CanRemoveCheckServiceName);
			// Adding all device services is enabled only when both deviceI3D and customerI3D are
			// nonzero.
			AddAllCheckServicesCommand = new AsyncCommand(AddAllCheckServices, HasDeviceI3DAndCustomerI3D);
			AddSelfHealingServiceNameCommand = new DelegateCommand(AddSelfHealingServiceName);
			RemoveSelfHealingServiceNameCommand = new DelegateCommand(RemoveSelfHealingServiceName, CanRemoveSelfHealingServiceName);
			CopyToSelfHealingServiceNameCommand = new DelegateCommand(CopyToSelfHealingServiceName);
		}

		private bool HasDeviceI3DAndCustomerI3D()
		{
			return deviceI3D != 0 && customerI3D != 0;
		}

		private void AddCheckServiceName()
		{
			MonWinServiceCheckAddNameViewModel vm = IoC.Get<MonWinServiceCheckAddNameViewModel>();
			// The dialog's callback appends the returned names as they are, without the duplicate
			// filter used by AddAllCheckServices and CopyToSelfHealingServiceName.
			vm.Initialize(names => CheckInput.WindowsServiceNames.AddRange(names), WindowsServices);
			// The dialog opens resizable at 900 by 550, and its task is not awaited, so this
			// method returns before the dialog closes.
			_windowManager.ShowDialogAsync(vm, null, ResizeMode.CanResize, 900, 550);
		}

		private void RemoveCheckServiceName()
		{
			CheckInput.WindowsServiceNames.Remove(SelectedCheckService);
			// Clearing the selection makes CanRemoveCheckServiceName false until another name is
			// selected.
			SelectedCheckService = null;
		}

		private async Task AddAllCheckServices()
		{
			var result = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementService(deviceI3D);
			if (result.IsError)
			{
				IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.MonWinServiceCheckEditViewModel_AddAllCheckServices_BeimLadenDerWindowsDiensteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message),
					LocalizedStrings.General_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}

			// Only services whose StartMode equals the localized "automatic" text and are not
			// already listed get added. For example, with A already listed and a result of A and B
			// (automatic) plus C (manual), only B is added.
			result.Data.Where(service => service.StartMode == LocalizedStrings.General_Automatisch &&
			                             !CheckInput.WindowsServiceNames.Contains(service.ServiceName)).ForEach(
				service => CheckInput.WindowsServiceNames.Add(service.ServiceName));
		}

		private bool CanRemoveCheckServiceName()
		{
			return SelectedCheckService != null;
		}

		private void AddSelfHealingServiceName()
		{
			MonWinServiceCheckAddNameViewModel vm = IoC.Get<MonWinServiceCheckAddNameViewModel>();
			vm.Initialize(names => SelfHealInput.WindowsServiceNames.AddRange(names), WindowsServices);
			_windowManager.ShowDialogAsync(vm, null, ResizeMode.CanResize, 900, 550);
		}

		private void RemoveSelfHealingServiceName()
		{
			SelfHealInput.WindowsServiceNames.Remove(SelectedSelfHealName);
			SelectedSelfHealName = null;
		}

		private bool CanRemoveSelfHealingServiceName()
		{
			return SelectedSelfHealName != null;
		}

		private void CopyToSelfHealingServiceName()
		{
			// The ToList snapshot is iterated, and names already in the self-healing list are
			// skipped, so repeating the command adds nothing new.
			foreach (string name in CheckInput.WindowsServiceNames.ToList())
				if (!SelfHealInput.WindowsServiceNames.Contains(name))
					SelfHealInput.WindowsServiceNames.Add(name);
		}

		protected override async void OnInitCreate()
		{
			// A new check starts with the Service type and a five-minute interval.
			Check = new MonCheck(MonCheckType.Service, MonCheckInterval.FiveMinutes);
			CheckInput = new MonWinServiceCheckInput();
			SelfHealInput = new MonWinServiceSelfHealingInput();
			await LoadWinServices();
		}

		public override async void OnInitEdit()
		{
			CheckInput = new MonWinServiceCheckInput();
			// The stored check JSON is deserialized into the shared RMM entity, and FromRmmEntity
			// copies it into the bindable input.
			CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<WindowsServiceCheckInput>(Check.CheckInput));

			SelfHealInput = new MonWinServiceSelfHealingInput();
			// Self-healing JSON is optional; when it is blank, SelfHealInput keeps its default
			// values.
			if (!string.IsNullOrWhiteSpace(Check.SelfHealingInput))
				SelfHealInput.FromRmmEntity(JsonConvert.DeserializeObject<WindowsServiceSelfHealingInput>(Check.SelfHealingInput));

			await LoadWinServices();
		}

		private async Task LoadWinServices()
		{
			// A deviceI3D of 0 means no specific device, so distinct names across all devices are
			// loaded instead of one device's services.
			if (deviceI3D == 0)
				await LoadAllServicesDistinct();
			else
				await LoadDeviceServices();
		}

		private async Task LoadDeviceServices()
		{
			Result<System.Collections.Generic.List<AssetManagementServiceDTO>> result = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementService(deviceI3D);
			if (result.IsError)
			{
				IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.MonWinServiceCheckEditViewModel_AddAllCheckServices_BeimLadenDerWindowsDiensteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message),
					LocalizedStrings.General_Fehler, MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}

			// The explicit notification follows because AddRange changes the collection, not the
			// property reference.
			WindowsServices.AddRange(result.Data);
			NotifyOfPropertyChange(() => WindowsServices);
		}

		private async Task LoadAllServicesDistinct()
		{
			Result<System.Collections.Generic.List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementServiceNameDTO>> result = await IoC.Get<IAssetManagementServerService>().GetAssetManagementServiceListDistinct();
			if (result.IsError)
			{
				IoC.Get<IMessageManager>().ShowError(LocalizedStrings.MonWinServiceCheckEditViewModel_OnInitEdit_EsIstEinFehlerAufgetreten + result.Message, LocalizedStrings.General_Fehler,
					MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}

			System.Collections.Generic.List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementServiceNameDTO> winServices = result.Data;

			// Services sharing the name part before '_' are merged into one wildcard entry
			System.Collections.Generic.List<System.Linq.IGrouping<string, TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementServiceNameDTO>> simplified = winServices.GroupBy(x => x.ServiceName.Split('_')[0]).ToList();
			// For example, "Foo_1", "Foo_2" and "Bar" give "Foo_*" with the caption of "Foo_1",
			// and "Bar" unchanged. A group with a single member, such as "Baz_1", keeps its full
			// name.
			WindowsServices.AddRange(simplified
				.Select(group => new AssetManagementServiceDTO {Caption = group.First().Caption, ServiceName = group.Count() == 1 ? group.First().ServiceName : group.Key + "_*"}));
			NotifyOfPropertyChange(() => WindowsServices);
		}

		protected override bool CanSave()
		{
			// The check needs explicit service names unless AllAutostartServices is set.
			if (!CheckInput.WindowsServiceNames.Any() && !CheckInput.AllAutostartServices)
			{
				WarningText = LocalizedStrings.MonWinServiceCheckEditViewModel_CanSave_EsMussMindestensEinDienstNameAngegebenWerden;
				return false;
			}

			// With restart enabled, self-healing also needs its own names, again unless
			// AllAutostartServices is set.
			if (SelfHealInput.RestartService && !SelfHealInput.WindowsServiceNames.Any() && !CheckInput.AllAutostartServices)
			{
				WarningText = LocalizedStrings.MonWinServiceCheckEditViewModel_CanSave_EsMussMindestensEinDienstNameFürSelfHealingAngegebenWerden;
				return false;
			}

			// Clearing the warning on success removes any message left by an earlier failed check.
			WarningText = "";
			return true;
		}
	}
}
