/*
 * Runs the last step of a Hyper-V inventory wizard. It takes the chosen hosts and the customer
 * either from data that other pages push or from an end action restored from JSON, then reads each
 * host's Hyper-V details and saves them as a tree of records. MainTask creates one progress
 * sub-result per host and starts InventoryItem for each host on the thread pool, with no more than
 * ten running at once. InventoryItem fetches a host's details, stamps the customer and site on
 * them, and saves each level top down, handing the I3D returned by one save to the children saved
 * next. GetTaskSummary and ToSerializableEndAction read the same three fields that
 * OnOtherPagePushData and SetData fill.
 */
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.HyperV;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.HyperV.Contracts;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory.HyperV
{
	/// <summary>
	/// Implements the inventory end action of a Hyper-V inventory.
	/// </summary>
	public class HypervInventoryWizardEndAction : VariableWizardEndAction
	{
		/// <summary>
		/// The base class gets the Hyper-V image from the image service, wrapped in a BitmapImage,
		/// plus a second argument. The two services are only stored here and are used later by
		/// InventoryItem.
		/// </summary>
		public HypervInventoryWizardEndAction(IImageService imageService, IHyperVService hyperService, IAssetManagementHvServerService assetManagementHvServerService) : base(new BitmapImage(imageService.HyperV), xa.dxh.sl())
		{
			this._hyperService = hyperService;
			this._assetManagementHvServerService = assetManagementHvServerService;
		}

		/// <summary>
		/// Only two kinds of pushed data are used: the host list and the customer selection.
		/// Anything else is ignored, and a later push of the same kind replaces the earlier value.
		/// Both kinds must have arrived, or SetData must have run, before MainTask, because
		/// InventoryItem reads the customer without a null check.
		/// </summary>
		public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
		{
			HypervInventoryWizardData hypervInventoryWizardData = wizardData as HypervInventoryWizardData;
			if (hypervInventoryWizardData != null)
			{
				this._hyperVInventoryInformation = hypervInventoryWizardData;
				return;
			}
			InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected = wizardData as InventoryWizardPageCustomerSelected;
			if (inventoryWizardPageCustomerSelected != null)
			{
				this._userSelectedCustomer = inventoryWizardPageCustomerSelected.Customer;
				this._selectedCustomerSiteI3D = inventoryWizardPageCustomerSelected.SiteI3D;
			}
		}

		protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
		{
			mainTaskResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.VG(), xa.dxh.UW()), null);
			// One sub-result is created per host, titled with its host name or IP address, in the
			// same order as DevicesToInventory. Index i therefore pairs each host with its own
			// progress entry.
			List<VariableWizardTaskResult> hyperVResults = Enumerable.ToList<VariableWizardTaskResult>(Enumerable.Select<DeviceConnectionInformation, VariableWizardTaskResult>(this._hyperVInventoryInformation.DevicesToInventory, new Func<DeviceConnectionInformation, VariableWizardTaskResult>(
				(DeviceConnectionInformation x) => 
				{
					return (VariableWizardTaskResult)mainTaskResult.CreateSubResult(x.HostnameOrIpAddress, BradefenLocalization.Instance.GetLocalizedString(xa.dxh.VD(), xa.dxh.Um()), false, null, null, false);
				})));
			List<Task> runningTasks = new List<Task>();
			List<Task> faultedTasks = new List<Task>();
			for (int index = 0; index < this._hyperVInventoryInformation.DevicesToInventory.Count; index++)
			{
				// The lambda below runs later on the thread pool, so it needs its own copy of the
				// index. Capturing the shared loop variable could let it read a later index, or
				// Count itself, which is past the end of both lists.
				int i = index;
				// Cancellation is only checked before the next host starts. The sub-result of that
				// host is marked cancelled and the method returns at once, without the final wait
				// below.
				if (token.IsCancellationRequested)
				{
					hyperVResults[i].CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
					return;
				}
				// For example, with 25 hosts, hosts 1 to 10 start straight away. Adding the tenth
				// raises the count to 10, so host 11 starts only after one of the first ten has
				// ended.
				runningTasks.Add(Task.Run(async ()=> await this.InventoryItem(token, hyperVResults[i], this._hyperVInventoryInformation.DevicesToInventory[i])));
				// Throttles to ten: the loop waits for any one to end, then finished, cancelled or
				// faulted tasks are dropped (faulted ones are kept aside for the final wait), and
				// the count is checked again before the next host is started.
				while (Enumerable.Count<Task>(runningTasks) >= 10)
				{
					await Task.WhenAny(runningTasks);
					faultedTasks.AddRange(runningTasks.Where((Task x) => x.Status == TaskStatus.Faulted));
					runningTasks.RemoveWhere((Task x) => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || faultedTasks.Contains(x));
				}
			}
			// Faulted tasks were moved out of runningTasks but are awaited here together with the
			// rest. If any of them faulted, this await throws, and FinishTask below is not
			// reached.
			await Task.WhenAll(runningTasks.Concat(faultedTasks));
			mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Vg(), xa.dxh.th()));
		}

		/// <summary>
		/// Saves one host's data as a tree. The system service owns its settings. Each setting owns
		/// computer systems and virtual switches. A computer system owns virtual system settings,
		/// which own processors and memory, and a switch owns ports, which own port details. A
		/// child is saved only if its parent's save returned data, and it first gets that parent's
		/// I3D as its foreign key.
		/// </summary>
		private async Task InventoryItem(CancellationToken token, VariableWizardTaskResult deviceResult, DeviceConnectionInformation host)
		{
			deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Vd(), xa.dxh.VE()), null);
			// The host's alternative domain, user and password go with the request, and progress
			// messages from the service are routed into this host's sub-result.
			Result<AssetManagementHVSystemServiceDTO> assetManagementHVSystemServiceDto = await this._hyperService.GetHyperVMachineDetailsAsync(host.HostnameOrIpAddress, host.AlternativeLoginDomain, host.AlternativeLoginUser, host.AlternativeLoginUserPassword, deviceResult.UpdateWorkingMessageFromIResult(), token);
			if (token.IsCancellationRequested)
			{
				deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
				return;
			}
			deviceResult.UpdateWorkingMessage(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Ve(), xa.dxh.VF()), null);
			// Only a successful result that carries data is saved. When the details are unusable
			// but not flagged as an error, nothing is saved and the host still reaches the
			// finishing message at the end.
			if (assetManagementHVSystemServiceDto != null && assetManagementHVSystemServiceDto.IsSuccess && assetManagementHVSystemServiceDto.Data != null)
			{
				// The customer and site come from the wizard's selection, not from the host, so
				// every host in one run is filed under the same customer.
				assetManagementHVSystemServiceDto.Data.CustomerI3D = this._userSelectedCustomer.Customer.I3D;
				assetManagementHVSystemServiceDto.Data.CustomerSiteI3D = this._selectedCustomerSiteI3D;
				Result<AssetManagementHVSystemServiceDTO> assetManagementHVSystemServiceObj = await this._assetManagementHvServerService.SaveAssetManagementHvSystemServiceAsync(assetManagementHVSystemServiceDto.Data);
				// The children are saved only when the service save returns a positive I3D and
				// there is at least one setting. Without that I3D the children would have no
				// parent key to carry.
				if (assetManagementHVSystemServiceObj != null && assetManagementHVSystemServiceObj.Data != null && assetManagementHVSystemServiceObj.Data.I3D > 0 && assetManagementHVSystemServiceDto.Data.AssetManagementHVSystemServiceSettingDtos != null && assetManagementHVSystemServiceDto.Data.AssetManagementHVSystemServiceSettingDtos.Count<AssetManagementHVSystemServiceSettingDTO>() > 0)
				{
					foreach (AssetManagementHVSystemServiceSettingDTO assetManagementHVSystemServiceSettingDto in assetManagementHVSystemServiceDto.Data.AssetManagementHVSystemServiceSettingDtos.EmptyIfNull<AssetManagementHVSystemServiceSettingDTO>())
					{
						if (token.IsCancellationRequested)
						{
							deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
							return;
						}
						assetManagementHVSystemServiceSettingDto.HVSystemServiceI3D = assetManagementHVSystemServiceObj.Data.I3D;
						Result<AssetManagementHVSystemServiceSettingDTO> objAssetManagementHVSystemServiceSetting = await this._assetManagementHvServerService.SaveAssetManagementHvSystemServiceSetting(assetManagementHVSystemServiceSettingDto);
						// When a setting fails to save, its computer systems and virtual switches
						// are skipped, because they would have no setting I3D to point to, and the
						// next setting is tried.
						if (objAssetManagementHVSystemServiceSetting == null || objAssetManagementHVSystemServiceSetting.Data == null)
						{
							continue;
						}
						foreach (AssetManagementHVComputerSystemDTO assetManagementHVComputerSystemDto in assetManagementHVSystemServiceSettingDto.AssetManagementHVComputerSystemDtos.EmptyIfNull<AssetManagementHVComputerSystemDTO>())
						{
							if (token.IsCancellationRequested)
							{
								deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
								return;
							}
							assetManagementHVComputerSystemDto.HVSystemServiceSettingI3D = objAssetManagementHVSystemServiceSetting.Data.I3D;
							Result<AssetManagementHVComputerSystemDTO> objAssetManagementHVComputerSystemDto = await this._assetManagementHvServerService.SaveAssetManagementHvComputerSystem(assetManagementHVComputerSystemDto);
							if (objAssetManagementHVComputerSystemDto != null && objAssetManagementHVComputerSystemDto.Data != null)
							{
								foreach (AssetManagementHVVirtualSystemSettingDTO assetManagementHVVirtualSystemSettingDto in assetManagementHVComputerSystemDto.AssetManagementHVVirtualSystemSettingDtos.EmptyIfNull<AssetManagementHVVirtualSystemSettingDTO>())
								{
									if (token.IsCancellationRequested)
									{
										deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
										return;
									}
									assetManagementHVVirtualSystemSettingDto.HVComputerSystemI3D = objAssetManagementHVComputerSystemDto.Data.I3D;
									Result<AssetManagementHVVirtualSystemSettingDTO> objAssetManagementHVVirtualSystemSettingDto = await this._assetManagementHvServerService.SaveAssetManagementHvVirtualSystemSetting(assetManagementHVVirtualSystemSettingDto);
									if (objAssetManagementHVVirtualSystemSettingDto != null && objAssetManagementHVVirtualSystemSettingDto.Data != null)
									{
										foreach (AssetManagementHVProcessorDTO processorDto in assetManagementHVVirtualSystemSettingDto.AssetManagementHVProcessorDtos.EmptyIfNull<AssetManagementHVProcessorDTO>())
										{
											if (token.IsCancellationRequested)
											{
												deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
												return;
											}
											processorDto.HVVirtualSystemSettingsI3D = objAssetManagementHVVirtualSystemSettingDto.Data.I3D;
											// The save result is not checked here, because
											// processors have no children that need its I3D.
											await this._assetManagementHvServerService.SaveAssetManagementHvProcessor(processorDto);
										}
										foreach (AssetManagementHVMemoryDTO memoryDto in assetManagementHVVirtualSystemSettingDto.AssetManagementHVMemoryDtos.EmptyIfNull<AssetManagementHVMemoryDTO>())
										{
											if (token.IsCancellationRequested)
											{
												deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
												return;
											}
											memoryDto.HVVirtualSystemSettingsI3D = objAssetManagementHVVirtualSystemSettingDto.Data.I3D;
											// Memory entries are leaves as well, so their save
											// result is likewise discarded.
											await this._assetManagementHvServerService.SaveAssetManagementHvMemory(memoryDto);
										}
									}
								}
							}
						}
						// The switches belong to the same setting as the computer systems above
						// and are saved after all of them, using the setting I3D that was saved
						// earlier.
						foreach (AssetManagementHVVirtualSwitchDTO assetManagementHVVirtualSwitchDto in assetManagementHVSystemServiceSettingDto.AssetManagementHVVirtualSwitchDtos.EmptyIfNull<AssetManagementHVVirtualSwitchDTO>())
						{
							if (token.IsCancellationRequested)
							{
								deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
								return;
							}
							assetManagementHVVirtualSwitchDto.HVSystemServiceSettingI3D = objAssetManagementHVSystemServiceSetting.Data.I3D;
							Result<AssetManagementHVVirtualSwitchDTO> objAssetManagementHVVirtualSwitchDto = await this._assetManagementHvServerService.SaveAssetManagementHvVirtualSwitch(assetManagementHVVirtualSwitchDto);
							if (objAssetManagementHVVirtualSwitchDto != null && objAssetManagementHVVirtualSwitchDto.Data != null)
							{
								foreach (AssetManagementHVSwitchPortDTO assetManagementHVSwitchPortDto in assetManagementHVVirtualSwitchDto.AssetManagementHVSwitchPortDtos.EmptyIfNull<AssetManagementHVSwitchPortDTO>())
								{
									if (token.IsCancellationRequested)
									{
										deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
										return;
									}
									assetManagementHVSwitchPortDto.HVVirtualSwitchI3D = objAssetManagementHVVirtualSwitchDto.Data.I3D;
									Result<AssetManagementHVSwitchPortDTO> objAssetManagementHVSwitchPortDto = await this._assetManagementHvServerService.SaveAssetManagementHvSwitchPort(assetManagementHVSwitchPortDto);
									if (objAssetManagementHVSwitchPortDto != null && objAssetManagementHVSwitchPortDto.Data != null)
									{
										foreach (AssetManagementHVPortDetailDTO portDetailDto in assetManagementHVSwitchPortDto.AssetManagementHVPortDetailDtos.EmptyIfNull<AssetManagementHVPortDetailDTO>())
										{
											if (token.IsCancellationRequested)
											{
												deviceResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Nl(), xa.dxh.NM()), null, VariableWizardSuccessState.Canceled);
												return;
											}
											portDetailDto.HVSwitchPortI3D = objAssetManagementHVSwitchPortDto.Data.I3D;
											// Port details are the deepest level of the switch
											// branch, so their save result is not needed.
											await this._assetManagementHvServerService.SaveAssetManagementHvPortDetail(portDetailDto);
										}
									}
								}
							}
						}
					}
				}
			}
			else if (assetManagementHVSystemServiceDto.IsError)
			{
				// The service's own message becomes the host's cancellation text, so the user sees
				// why that host failed.
				deviceResult.CancelTask(assetManagementHVSystemServiceDto.Message, null, VariableWizardSuccessState.Canceled);
				return;
			}
			deviceResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.Vf(), xa.dxh.th()));
		}

		/// <summary>
		/// Returns null when there is no host data or the host list is empty, and a summary row
		/// only when there is at least one host.
		/// </summary>
		public override InventorySummary GetTaskSummary()
		{
			bool isNull = this._hyperVInventoryInformation == null;
			InventorySummary result;
			if (isNull)
			{
				result = null;
			}
			else
			{
				bool noDevicesToInventory = this._hyperVInventoryInformation.DevicesToInventory == null || this._hyperVInventoryInformation.DevicesToInventory.Count == 0;
				if (noDevicesToInventory)
				{
					result = null;
				}
				else
				{
					InventorySummary inventorySummary = new InventorySummary
					{
						Name = this.PageResult.Module,
						Image = this.PageResult.Image,
						Description = string.Format(BradefenLocalization.Instance.GetLocalizedString(xa.dxh.sM(), xa.dxh.sm()), this._hyperVInventoryInformation.DevicesToInventory.Count)
					};
					result = inventorySummary;
				}
			}
			return result;
		}

		/// <summary>
		/// The host list, the customer and the site are packed into one JSON string tagged with
		/// this action's type. SetData takes the same object back, so a stored action can run
		/// without the pages pushing their data again.
		/// </summary>
		public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
		{
			return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.HypervInventoryWizardEndAction, JsonConvert.SerializeObject(new SerializableEndActionHyperV
			{
				Data = this._hyperVInventoryInformation,
				Customer = this._userSelectedCustomer,
				CustomerSiteI3D = this._selectedCustomerSiteI3D
			}));
		}

		/// <summary>
		/// Restores all three fields together, replacing anything that OnOtherPagePushData set
		/// earlier.
		/// </summary>
		public void SetData(SerializableEndActionHyperV data)
		{
			this._userSelectedCustomer = data.Customer;
			this._hyperVInventoryInformation = data.Data;
			this._selectedCustomerSiteI3D = data.CustomerSiteI3D;
		}

		private readonly IHyperVService _hyperService;

		private readonly IAssetManagementHvServerService _assetManagementHvServerService;

		/// <summary>
		/// Holds the hosts to inventory and their login details. It is set by OnOtherPagePushData
		/// or by SetData.
		/// </summary>
		private HypervInventoryWizardData _hyperVInventoryInformation;

		/// <summary>
		/// The selected customer. InventoryItem reads its Customer.I3D for every saved system
		/// service.
		/// </summary>
		private CustomerWithOrder _userSelectedCustomer;

		/// <summary>
		/// The selected site, which may be null, copied as-is into each saved system service.
		/// </summary>
		private int? _selectedCustomerSiteI3D;
	}
}
