/*
 * Loads the selected customer's active asset-management devices into a checkable list and
 * publishes the checked subset to the other wizard pages. The page stays inert until
 * OnOtherPagePushData receives the customer chosen on the customer page, which also enables it.
 * Initialization then waits briefly and starts SearchDevices. SearchDevices fetches devices and
 * operating systems from the server service, filters and sorts them, and adds one list item per
 * device with a shortened OS string. Every added item's PropertyChanged is hooked, so each change
 * re-pushes the full checked-device list.
 */
#region Using Directives

using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Compliance;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using static DocuBoard.Common.Constants;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Controls;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities;
using Zenvirix.MVVM.Util.Util;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using DocuBoard.DataObjects.Entities;
using Microsoft.Win32;

#endregion

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Compliance
{
	public class ComplianceMachineViewModel : VariableWizardPage
	{
		private readonly IAssetManagementServerService _browser;
		private readonly IMessageManager _messageManager;


		private BindableCollection<ComplianceListViewModel> _devices;

		/// <summary>
		/// Set only from a customer-selected push, and SearchDevices reads its Customer.I3D, so the
		/// customer page has to push before initialization runs.
		/// </summary>
		private CustomerWithOrder _userSelectedCustomer;

		/// <summary>
		/// When true, SearchDevices drops the Switch and Unkown device classes as well as Exchange.
		/// </summary>
		public bool OnlyWindowsDevices { get; set; }

		public BindableCollection<ComplianceListViewModel> Devices
		{
			get => _devices;
			set => Set(ref _devices, value);
		}

		public ComplianceMachineViewModel(IAssetManagementServerService browser, IMessageManager messageManager) : base(new BitmapImage(ResourceLinks.Windows), LocalizedStrings.DeviceSelectionForLicenseRolloutView_PCAuswahl)
		{
			_browser = browser;
			_messageManager = messageManager;
			Devices = new BindableCollection<ComplianceListViewModel>();


			// Keeps the per-item handlers in step with the collection: added items get
			// OnDevicePropertyChanged and removed items lose it. Only the Add and Remove actions
			// are handled.
			Devices.CollectionChanged += (s, e) =>
			{
				switch (e.Action)
				{
					case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
						foreach (ComplianceListViewModel newItem in e.NewItems.OfType<ComplianceListViewModel>())
						{
							newItem.PropertyChanged += OnDevicePropertyChanged;
						}
						break;

					case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
						foreach (ComplianceListViewModel newItem in e.OldItems.OfType<ComplianceListViewModel>())
						{
							newItem.PropertyChanged -= OnDevicePropertyChanged;
						}
						break;
				}
			};
		}


		public void OnDevicePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Rebuilds the whole selection on each item change instead of tracking deltas. For
			// example, with three devices of which two are checked, the pushed payload holds
			// exactly those two Device objects.
			PushData(new InventoryWizardPageDevicesSelected(Devices.Where(x => x.IsChecked).Select(x => x.Device).ToList()));
		}

		protected override async Task OnInitializeAsync(CancellationToken token)
		{
			await Task.Delay(200, token);
			// SearchDevices is async void, so initialization completes without waiting for the
			// load, and load errors are reported inside that method.
			SearchDevices();
		}

		private async void SearchDevices()
		{
			WorkingState.IsWorking = true;
			WorkingState.IsWorkingMessage = LocalizedStrings.TaskDeviceSelectionViewModel_LoadData_LadeGeräte;
			Devices.Clear();

			var count = 0;

			var result = await _browser.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter
			{
				CustomerI3D = _userSelectedCustomer.Customer.I3D
			});

			if (result.IsError)
			{
				// The busy flag is reset before the error box appears, so the page does not stay
				// in its working state after a failed load.
				WorkingState.IsWorking = false;
				_messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadFolderInformationDevices_EsIstFolgenderFehlerBeimLadenDerGeräteAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			if (result.Data == null)
			{
				WorkingState.IsWorking = false;
				return;
			}

			var filteredDevices = result.Data.Where(x => x.DeviceClass is not AssetManagementDevicesDeviceClass.Exchange); // Exchange Devices werden in diesem Wizard nicht angezeigt

			if (OnlyWindowsDevices)
			{
				filteredDevices = filteredDevices.Where(x => x.DeviceClass is not AssetManagementDevicesDeviceClass.Switch and not AssetManagementDevicesDeviceClass.Unkown).ToList();
			}

			var resultOsList = await _browser.GetAssetManagementOsByCustomerId(_userSelectedCustomer.Customer.I3D);

			if (resultOsList.IsError)
			{
				WorkingState.IsWorking = false;
				_messageManager.ShowError(string.Format(LocalizedStrings.MonWinRootTreeItemViewModel_LoadData_BeimLadenDerBetriebssystemeIstFolgenderFehlerAufgetreten01, Environment.NewLine, resultOsList.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			// Materialized once so the per-device lookup below does not re-enumerate the service
			// result.
			var operatingSystems = resultOsList.Data.ToList();

			foreach (var device in filteredDevices.OrderBy(f => f.ShortName))
			{
				// Stops adding items when cancellation is requested, and items already added stay
				// in the list.
				if (CancellationToken.IsCancellationRequested) return;

				// Uses the first OS entry whose DeviceI3D matches the device; a device without one
				// gets a null OsString.
				var operatingSystem = operatingSystems.FirstOrDefault(x => x.DeviceI3D == device.I3D);
				string? finalOs = null;

				if (operatingSystem is not null)
				{
					var rawOs = operatingSystem.ReportedOS;
					var dropValue = "Microsoft Windows ";

					// Ordinal match, and only the first occurrence is removed. For example,
					// "Microsoft Windows 10 Pro" becomes "10 Pro", while a string without that
					// prefix, such as "Ubuntu 22.04", is kept as is.
					var idx = rawOs.IndexOf(dropValue, StringComparison.Ordinal);
					var value = idx < 0 ? rawOs : rawOs.Remove(idx, dropValue.Length);

					finalOs = value;
				}

				Devices.Add(new ComplianceListViewModel { Device = device, OsString = finalOs });
				count++;
			}

			WorkingState.IsWorking = false;
		}

		protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
		{
			// Other push types are ignored here but are still passed on to the base
			// implementation.
			if (wizardData is InventoryWizardPageCustomerSelected customerPage)
			{
				_userSelectedCustomer = customerPage.Customer;
				IsEnabled = true;
			}

			base.OnOtherPagePushData(sender, wizardData);
		}
	}
}
