/*
 * Runs an antivirus inventory of one Windows device over WMI and stores what it finds. Wizard
 * pages push the customer, domain login and device through OnOtherPagePushData, or SetData
 * restores them from the JSON built by ToSerializableEndAction. MainTask reads the device and
 * customer fields, and GetAndSaveAntivirusDevices also the login, so these must be set before it
 * runs. GetAndSaveAntivirusDevices reads the products over WMI, replaces the device's stored
 * antivirus products, and saves or removes the Dalrotia hash and configuration data for that
 * device. GetTaskSummary returns null until the login and customer are known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Localization;
using DocuBoard.BL.SNMP;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Dalrotia;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Entities.Inventory;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;


namespace DocuBoard.BL.VariableWizard.Actions.WindowsInventory
{
	public class WindowsAntivirusInventoryEndAction : VariableWizardEndAction
	{
		private readonly IAssetManagementDalrotiaService _dalrotiaService;
		private readonly IAssetManagementServerService _serverService;
		/// <summary>
		/// These three fields stay null until a wizard page pushes the matching data or SetData
		/// fills them.
		/// </summary>
		private InventoryWizardPageDomainLoginSelected _domainLoginData;
		private CustomerWithOrder _userSelectedCustomer;
		private InventoryCurrentDeviceWizardData _currentDeviceToDeploy;

		public WindowsAntivirusInventoryEndAction(IImageService imageService, IAssetManagementServerService serverService, IAssetManagementDalrotiaService dalrotiaService) : base(
			new BitmapImage(imageService.Antivirus), BradefenLocalization.Instance.GetLocalizedString("InventoryWindowsWizardEndActions", "AntivirusInventoryName"))
		{
			_serverService = serverService;
			_dalrotiaService = dalrotiaService;
		}

		public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
		{
			// Data of any other type is ignored, and a later push of the same type replaces the
			// earlier value.
			switch (wizardData)
			{
				case InventoryWizardPageCustomerSelected customerSelected:
					_userSelectedCustomer = customerSelected.Customer;
					break;
				case InventoryWizardPageDomainLoginSelected inventoryWizardPageDomainLoginSelected:
					_domainLoginData = inventoryWizardPageDomainLoginSelected;
					break;
				case InventoryCurrentDeviceWizardData inventoryCurrentDeviceWizardData:
					_currentDeviceToDeploy = inventoryCurrentDeviceWizardData;
					break;
			}
		}
		
		protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
		{
			mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("InventoryWindowsWizardEndActions", "WindowsInventoryStepsMainWorking"));
			List<Task> tasks = new List<Task>();
			if (token.IsCancellationRequested)
			{
				mainTaskResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString("GeneralSummary", "ActionCanceled"));
			}
			// The device is passed as (I3D, ShortName): the I3D keys every stored row below, and
			// the ShortName is the host the WMI connection targets. The list holds this single
			// task, and WhenAll waits for it.
			tasks.Add(GetAndSaveAntivirusDevices(mainTaskResult, new Tuple<int, string>(_currentDeviceToDeploy.Device.I3D, _currentDeviceToDeploy.Device.ShortName), token));
			await Task.WhenAll(tasks);
			
			mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("InventoryWindowsWizardEndActions", "WindowsInventoryStepsMainFinished"));
		}

		private async Task GetAndSaveAntivirusDevices(VariableWizardTaskResult result, Tuple<int, string> device, CancellationToken token)
		{
			result.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("InventoryWindowsWizardEndActions", "AntivirusInventoryStepsWorking"));
			// The domain login credentials are used to reach the host named by device.Item2.
			AsyncWmiConnection aSyncWmiConnection = new AsyncWmiConnection(_domainLoginData.Domain, _domainLoginData.Username, _domainLoginData.Password, device.Item2);

			Result<AntivirusInventoryData> antivirusInventoryResult = await aSyncWmiConnection.FullAntivirusInventory(token, true, false, _userSelectedCustomer.Customer.I3D);
			// Checked right after the WMI read, so a cancel at this point returns before any
			// stored data is changed.
			if (token.IsCancellationRequested)
			{
				result.CancelTask(BradefenLocalization.Instance.GetLocalizedString("GeneralSummary", "ActionCanceled"));
				return;
			}
			result.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("InventoryWindowsWizardEndActions", "AntivirusInventorySaveWorking"));
			// Old products for the device are deleted before saving, so the store keeps only the
			// latest read. This delete runs even when the read found no products, which leaves the
			// device with none stored.
			await _serverService.DeleteAssetManagementAntivirusProducts(new AssetManagementAntivirusProductFilter()
			{
				DeviceI3Ds = new List<int>() { device.Item1 },
			});
			// A cancel here returns after the delete, so the device keeps no products and its
			// Dalrotia data is left as it was.
			if (token.IsCancellationRequested)
			{
				result.CancelTask(BradefenLocalization.Instance.GetLocalizedString("GeneralSummary", "ActionCanceled"));
				return;
			}
			result.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString("InventoryWindowsWizardEndActions", "AntivirusInventorySaveDBWorking"));
			// A null result, null data, null list or empty list all compare as not greater than
			// zero and skip the save.
			if (antivirusInventoryResult?.Data?.AntivirusProducts?.Count > 0)
			{
				// Each product is stamped with the device I3D so it is stored against this device.
				antivirusInventoryResult.Data.AntivirusProducts.ForEach(x=> x.DeviceI3D = device.Item1);
				await _serverService.SaveAssetManagementAntivirusProducts(antivirusInventoryResult.Data.AntivirusProducts.ToList());
			}

			// The stored Dalrotia device information is kept in step with the read: saved when a hash
			// was found, deleted for this device otherwise.
			if (antivirusInventoryResult?.Data?.DalrotiaLicenseHash != null)
			{
				// The hash is stamped with the device I3D and saved as a one-element list.
				antivirusInventoryResult.Data.DalrotiaLicenseHash.DeviceI3D = device.Item1;
				await _dalrotiaService.SaveOrUpdateDeviceWithDalrotiaHashes(antivirusInventoryResult.Data.DalrotiaLicenseHash.ObjectToList());
			}
			else
			{
				await _dalrotiaService.DeleteDalrotiaDeviceInformationByFilter(new global::Bradefen.Interfaces.Dalrotia.AssetManagementDalrotiaDeviceInformationFilter()
				{
					DeviceI3Ds = device.Item1.ObjectToList()
				});
			}

			// The configuration is saved only when found; unlike the hash, nothing is deleted when
			// it is absent.
			if (antivirusInventoryResult?.Data?.DalrotiaConfiguration != null)
			{
				antivirusInventoryResult.Data.DalrotiaConfiguration.DeviceI3D = device.Item1;
				await _dalrotiaService.SaveOrUpdateAssetManagementDalrotiaConfigurations(antivirusInventoryResult.Data.DalrotiaConfiguration.ObjectToList());
			}
			
			result.FinishTask(BradefenLocalization.Instance.GetLocalizedString("InventoryWindowsWizardEndActions", "AntivirusInventorySaveDBFinished"));
		}
		
		public override InventorySummary GetTaskSummary()
		{
			// Without the login or the customer no summary is built and the caller gets null; the
			// device is not checked.
			if (_domainLoginData == null || _userSelectedCustomer == null)
			{
				return null;
			}

			InventorySummary generalSummary = new InventorySummary()
			{
				Name = PageResult.Module,
				Image = PageResult.Image,
				Description = BradefenLocalization.Instance.GetLocalizedString("GeneralWindowsProductsWizardEndActions", "AntiVirusInventoryDescription")
			};

			return generalSummary;
		}

		public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
		{
			// The login, device and customer are serialized together under the
			// WindowsAntivirusInventoryEndAction type, in the shape SetData reads back.
			return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.WindowsAntivirusInventoryEndAction, JsonConvert.SerializeObject(new SerializableEndActionAntivirus()
			{
				AdCredentials = _domainLoginData,
				Device = _currentDeviceToDeploy,
				Customer = _userSelectedCustomer
			}));
		}

		/// <summary>
		/// Restores the three fields from stored data, so MainTask can run without the wizard pages
		/// pushing anything.
		/// </summary>
		public void SetData(SerializableEndActionAntivirus data)
		{
			_domainLoginData = data.AdCredentials;
			_currentDeviceToDeploy = data.Device;
			_userSelectedCustomer = data.Customer;
		}
	}
}
