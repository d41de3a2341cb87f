/*
 * Runs a Windows inventory for the devices chosen earlier in a wizard, with at most ten devices in
 * progress at a time. Wizard pages push the customer, the device list and a domain login through
 * OnOtherPagePushData, or SetData fills the same fields, and MainTask reads them later, so those
 * pushes must come first. For each device a task picks credentials, uses a UniqueGuidGenerator to
 * check for a recent inventory flag, sets a flag, gathers WMI data through the network browser,
 * stamps that data with the device GUID, saves it through the server service, removes the flags
 * and can then import event log entries. Each device reports progress and its outcome on its own
 * sub-result of the main task result, while GetTaskSummary and ToSerializableEndAction expose the
 * same stored fields for display and persistence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Events;
using DocuBoard.BL.Localization;
using DocuBoard.BL.SNMP;
using DocuBoard.BL.Utilities;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.SNMP.Contracts;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using Newtonsoft.Json;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;
using Utility = DocuBoard.Common.Utilities.Utility;

namespace DocuBoard.BL.VariableWizard.Actions.WindowsInventory
{
	public class WindowsInventoryWizardEndAction : VariableWizardEndAction
	{
		/// <summary>
		/// Exit code that YoungerGuidExists passes through unchanged; when MainTask sees it, it
		/// pings the device and cancels that device's result instead of inventorying it.
		/// </summary>
		private const int BusyExitCode = 56;

		/// <summary>
		/// Fallback login, used only when a device has no complete alternative login of its own;
		/// the event log connection uses it in every case.
		/// </summary>
		private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
		private readonly IAssetManagementEventlogService _iAssetManagementEventlogService;
		private readonly IImageService _imageService;
		private readonly INetworkBrowser _networkBrowser;
		private readonly IAssetManagementServerService _serverService;

		/// <summary>
		/// Holds the devices to inventory and the speed-up options. MainTask reads it without a
		/// null check, so it must be set before the task runs.
		/// </summary>
		private WindowsInventoryWizardData _userInventoryData;
		/// <summary>
		/// Its Customer.I3D is sent with every save in SaveDevice.
		/// </summary>
		private CustomerWithOrder _userSelectedCustomer;

		/// <summary>
		/// Site of the selected customer; a null value is passed to the server as it is.
		/// </summary>
		private int? _selectedCustomerSiteI3D = null;

		public WindowsInventoryWizardEndAction (INetworkBrowser networkBrowser, IAssetManagementServerService serverService,
		                                        IImageService imageService, IAssetManagementEventlogService iAssetManagementEventlogService)
			: base (new BitmapImage(imageService.Windows), BradefenLocalization.Instance.GetLocalizedString (45364))
		{
			_networkBrowser = networkBrowser;
			_serverService = serverService;
			_imageService = imageService;
			_iAssetManagementEventlogService = iAssetManagementEventlogService;
		}

		#region "Implemented Members"

		/// <summary>
		/// Sorts pushed page data by its runtime type into the matching field. Data of any other
		/// type is ignored, and a later push of the same type overwrites the earlier one.
		/// </summary>
		public override void OnOtherPagePushData (object sender, IHaveVariableWizardData wizardData)
		{
			if (wizardData is InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected)
			{
				_userSelectedCustomer = inventoryWizardPageCustomerSelected.Customer;
				_selectedCustomerSiteI3D = inventoryWizardPageCustomerSelected.SiteI3D;
			}
			else if (wizardData is WindowsInventoryWizardData windowsInventoryWizardData)
			{
				_userInventoryData = windowsInventoryWizardData;
			}
			else if (wizardData is InventoryWizardPageDomainLoginSelected inventoryWizardPageDomainLoginSelected)
			{
				_adDomainCredentials = inventoryWizardPageDomainLoginSelected;
			}
		}

		/// <summary>
		/// Creates every device's sub-result before any work starts, so each index has a result to
		/// close even when cancellation stops a device before its task begins.
		/// </summary>
		protected override async Task MainTask (VariableWizardTaskResult mainTaskResult, CancellationToken token)
		{
			mainTaskResult.UpdateWorkingMessage (BradefenLocalization.Instance.GetLocalizedString (45474));
			var deviceResults = new List<VariableWizardTaskResult>();
			for (var i = 0; i < _userInventoryData.DevicesToInventory.Count; i++)
			{
				DeviceConnectionInformation inventory = _userInventoryData.DevicesToInventory[i];
				deviceResults.Add ((VariableWizardTaskResult) mainTaskResult.CreateSubResult (inventory.DisplayName, BradefenLocalization.Instance.GetLocalizedString (45476), true, _imageService.Windows));
			}

			var runningTasks = new List<Task>();
			for (var i = 0; i < _userInventoryData.DevicesToInventory.Count; i++)
			{
				// Copies the loop index so each lambda keeps its own device index instead of the
				// shared loop variable.
				var taskIndex = i;
				// When cancellation arrives before a device starts, that device is cancelled and
				// the loop goes on, so all remaining results are closed rather than left open.
				if (token.IsCancellationRequested)
				{
					deviceResults[taskIndex]
						.CancelTask (BradefenLocalization.Instance.GetLocalizedString (45473), null,
						             VariableWizardSuccessState.CancelGarteRexWithError);
					continue;
				}

				// Parallelize 10
				runningTasks.Add (Task.Run (async () =>
				{
					DeviceConnectionInformation device = _userInventoryData.DevicesToInventory[taskIndex];
					string ownertAccountLogin = string.Empty;
					string ownerAlternativeAccountPassword = string.Empty;
					string domain = string.Empty;

					// The device's own login is used only when both user and password are
					// non-blank, and the domain stays empty then. Otherwise the domain login is
					// used when it is valid and both its fields are non-blank; if not, all three
					// values stay empty.
					if (!string.IsNullOrWhiteSpace (device.AlternativeLoginUser)
					    && !string.IsNullOrWhiteSpace (device.AlternativeLoginUserPassword))
					{
						ownertAccountLogin = device.AlternativeLoginUser;
						ownerAlternativeAccountPassword = device.AlternativeLoginUserPassword;
					}
					else
					{
						if (_adDomainCredentials?.IsValid == true)
						{
							if (!string.IsNullOrWhiteSpace (_adDomainCredentials?.Username))
							{
								if (!string.IsNullOrWhiteSpace (_adDomainCredentials?.Password))
								{
									ownertAccountLogin = _adDomainCredentials.Username;
									ownerAlternativeAccountPassword = _adDomainCredentials.Password;
									domain = _adDomainCredentials.Domain;
								}
							}
						}
					}

					if (token.IsCancellationRequested)
					{
						deviceResults[taskIndex]
							.CancelTask (BradefenLocalization.Instance.GetLocalizedString (45473), null,
							             VariableWizardSuccessState.CancelGarteRexWithError);
						return;
					}

					deviceResults[taskIndex].MaxPercentageRangeForChilds = 85;
					deviceResults[taskIndex].ChildPercentageRangeBeginAt = 5;
					IVariableWizardTaskResult child = null;

					// The event log sub-result exists only when that option is set, so every later
					// use of child goes through a null-conditional call.
					if (_userInventoryData.InventorySpeedingUpParameter.InventoryEventLog)
					{
						child = deviceResults[taskIndex].CreateSubResult (BradefenLocalization.Instance.GetLocalizedString (45788),
						                                                  BradefenLocalization.Instance.GetLocalizedString (45791),
						                                                  false,
						                                                  _imageService.WindowsEventlog,
						                                                  201);
					}

					deviceResults[taskIndex].UpdateWorkingMessage (BradefenLocalization.Instance.GetLocalizedString (45789));
					// The generator is built from the local-machine check, the host and the chosen
					// credentials, and the same instance is later used to check, create and remove
					// the flags and to get the device GUID.
					var machine = await Utility.IsLocalMachineAsync (device.HostnameOrIpAddress);
					var inventoryFlag = new UniqueGuidGenerator (machine, device.HostnameOrIpAddress,
					                                             domain, ownertAccountLogin, ownerAlternativeAccountPassword);

					// Three outcomes follow. A busy error leads to the ping branch, a success with
					// Item1 true cancels with the flag's date, and anything else continues,
					// because YoungerGuidExists turns any other error into a success with false.
					Result<Tuple<bool, DateTime?>> guidExists = YoungerGuidExists (inventoryFlag);
					if (guidExists.IsError && guidExists.ExitCode == BusyExitCode)
					{
						PingReply pingStatus = null;
						try
						{
							// Any ping exception is swallowed, so pingStatus stays null and the
							// finally block takes the unreachable branch; either way the device
							// ends cancelled and the task returns.
							pingStatus = await new Ping().SendPingAsync (device.HostnameOrIpAddress);
						}
						catch
						{
							// The ping result decides the message below.
						}
						finally
						{
							if (pingStatus?.Status == IPStatus.Success)
							{
								// A device that answers the ping gets this message with " or "
								// appended to it.
								var en = BradefenLocalization.Instance.GetLocalizedString (45780) + " or ";

								deviceResults[taskIndex]
									.CancelTask (en, null, VariableWizardSuccessState.CancelGarteRexWithError);
								child?.CancelTask (en, null, VariableWizardSuccessState.CancelGarteRexWithError);
							}
							else
							{
								var en = BradefenLocalization.Instance.GetLocalizedString (45778);

								deviceResults[taskIndex]
									.CancelTask (en, null,
									             VariableWizardSuccessState.CancelGarteRexWithError);
								child?.CancelTask (en, null,
								                   VariableWizardSuccessState.CancelGarteRexWithError);
							}
						}

						return;
					}

					if (guidExists.IsSuccess && guidExists.Data.Item1)
					{
						// The message carries the date that YoungerGuidExists took from the
						// existing flag entry.
						deviceResults[taskIndex]
							.CancelTask (
								BradefenLocalization.Instance.GetLocalizedString (45779) + " " + guidExists.Data.Item2.Value, null,
								VariableWizardSuccessState.CancelGarteRexWithError);
						child?.CancelTask (
							BradefenLocalization.Instance.GetLocalizedString (45779) + " " + guidExists.Data.Item2.Value, null,
							VariableWizardSuccessState.CancelGarteRexWithError);
						return;
					}

					// The flag is set only after the early exits above, so those paths have
					// nothing to remove. If the GUID lookup fails, createDeviceGuid.Data may be
					// null, and SetDevicesGuid then writes null.
					inventoryFlag.CreateInventoryFlag();
					Result<Guid?> createDeviceGuid = inventoryFlag.TryGetOrCreateDeviceGuid();

					// The host goes in as a one-element list; the browser reports its progress on
					// this device's result and returns a list of results.
					IList<Result<AssetManagementWMIInformationDTO>> networkDeviceResults =
						await _networkBrowser.GetActiveNetworkDevicesWmiAsync (deviceResults[taskIndex], token,
						                                                       new List<string>
						                                                       {
							                                                       device.HostnameOrIpAddress
						                                                       },
						                                                       domain, ownertAccountLogin,
						                                                       ownerAlternativeAccountPassword,
						                                                       _userInventoryData.InventorySpeedingUpParameter);

					// Flags are removed before the results are cancelled, so a cancelled run does
					// not leave a flag behind.
					if (token.IsCancellationRequested)
					{
						inventoryFlag.RemoveAllInventoryFlags();
						deviceResults[taskIndex]
							.CancelTask (BradefenLocalization.Instance.GetLocalizedString (45502), null,
							             VariableWizardSuccessState.CancelGarteRexWithError);
						child?.CancelTask (BradefenLocalization.Instance.GetLocalizedString (45531), null,
						                   VariableWizardSuccessState.CancelGarteRexWithError);
						return;
					}

					deviceResults[taskIndex].UpdateWorkingMessage (BradefenLocalization.Instance.GetLocalizedString (45503));

					// Stamping the GUID before SaveDevice makes the saved data carry it.
					SetDevicesGuid (networkDeviceResults, createDeviceGuid.Data);

					Result<AssetManagementDeviceDTO> saveResult = await SaveDevice (networkDeviceResults, deviceResults[taskIndex], device);
					// A failed save ends the device as failed, unless SaveDevice already ended it.
					if (saveResult.IsError && deviceResults[taskIndex].SuccessState == VariableWizardSuccessState.Ok)
					{
						deviceResults[taskIndex].CancelTask (saveResult.Message, null, VariableWizardSuccessState.CancelGarteRexWithError);
					}

					// Flags are removed whether the save succeeded or not; a failed removal is
					// only logged.
					Result removeAllResult = inventoryFlag.RemoveAllInventoryFlags();
					if (removeAllResult.IsError)
					{
						DocuBoardLogging.DocuBoardBllLogger.Warn ("Unable remove inventory flag: " + device.HostnameOrIpAddress);
					}

					if (token.IsCancellationRequested)
					{
						deviceResults[taskIndex]
							.CancelTask (BradefenLocalization.Instance.GetLocalizedString (45504), null,
							             VariableWizardSuccessState.CancelGarteRexWithError);
						child?.CancelTask (BradefenLocalization.Instance.GetLocalizedString (45496), null,
						                   VariableWizardSuccessState.CancelGarteRexWithError);
						return;
					}

					// With event logging on and the device no longer Ok, the device result's Parts
					// are cleared before the return below.
					if (_userInventoryData.InventorySpeedingUpParameter.InventoryEventLog &&
					    deviceResults[taskIndex].SuccessState != VariableWizardSuccessState.Ok)
					{
						deviceResults[taskIndex].Parts.Clear();
					}

					// Events are imported only when the option is set and the device result is
					// still Ok; without the option a device still Ok is finished here.
					if (!_userInventoryData.InventorySpeedingUpParameter.InventoryEventLog ||
					    deviceResults[taskIndex].SuccessState != VariableWizardSuccessState.Ok)
					{
						if (deviceResults[taskIndex].SuccessState == VariableWizardSuccessState.Ok)
						{
							deviceResults[taskIndex].FinishTask (BradefenLocalization.Instance.GetLocalizedString (45796));
						}
						return;
					}

					try
					{
						// A device saved without a customer has none to file events under.
						// The method returns here without finishing the device result.
						if ((saveResult.Data?.CustomerI3D) == null)
						{
							return;
						}

						child?.UpdateWorkingMessage (BradefenLocalization.Instance.GetLocalizedString (45793));
						IAssetManagementEventlogService iAssetManagementEventlogService = _iAssetManagementEventlogService;
						// Looks up the latest stored event log date for this device, matched by
						// id, GUID and customer; its Data, possibly null, is handed to GetEvents.
						Result<DateTime?> latestEvent = await iAssetManagementEventlogService
						                                    .GetLatestEventlogInventoryDate (
							                                    new AssetManagementEventlogFilter
							                                    {
								                                    DeviceId = new List<int> {saveResult.Data.DeviceId},
								                                    DeviceGuids = new List<Guid?> {saveResult.Data.DeviceGuid},
								                                    CustomerI3D = new List<int> {saveResult.Data.CustomerI3D.Value}
							                                    });
						// Built from the domain login even when the device used its alternative
						// login for WMI above.
						var asyncWmiConnection =
							new AsyncWmiConnection (_adDomainCredentials?.Domain, _adDomainCredentials?.Username,
							                        _adDomainCredentials?.Password,
							                        device.HostnameOrIpAddress);
						// True only for the first batch; it is sent as FirstCall with that batch
						// and chooses the message shown when events arrive.
						var first = true;
						child?.UpdateWorkingMessage (BradefenLocalization.Instance.GetLocalizedString (45791));
						var count = 0;
						foreach (List<AssetManagementEventlogDTO> eventList in
							await asyncWmiConnection.GetEvents (latestEvent.Data))
						{
							count += eventList.Count;
							if (first)
							{
								// Only display when there are events
								child?.UpdateWorkingMessage (BradefenLocalization.Instance.GetLocalizedString (45792));
							}

							if (token.IsCancellationRequested)
							{
								deviceResults[taskIndex]
									.CancelTask (BradefenLocalization.Instance.GetLocalizedString (45505), null,
									             VariableWizardSuccessState.CancelGarteRexWithError);
								child?.CancelTask (BradefenLocalization.Instance.GetLocalizedString (45261), null,
								                   VariableWizardSuccessState.CancelGarteRexWithError);
								return;
							}

							// Links every event in the batch to the saved device's I3D before it
							// is sent.
							eventList.ForEach (x => { x.DeviceI3D = saveResult.Data.I3D; });
							await _iAssetManagementEventlogService.SaveOrUpdateAssetManagementEventlogs (
								new AssetManagementEventlogSaveRequest
								{
									EventList = eventList, FirstCall = first
								});
							// count adds up across batches: batches of 120 and 80 events show 120
							// and then 200.
							child?.UpdateWorkingMessage (
								string.Format (BradefenLocalization.Instance.GetLocalizedString (45822), count) +
								BradefenLocalization.Instance.GetLocalizedString (45794));
							first = false;
						}

						child?.FinishTask (BradefenLocalization.Instance.GetLocalizedString (45795));
					}
					catch (Exception ex)
					{
						// A failed event import cancels only the event log sub-result; the device
						// result is still finished with a message, so the device does not end as
						// cancelled.
						child?.CancelTask (ex.Message, null, VariableWizardSuccessState.CancelGarteRexWithError);
						deviceResults[taskIndex].FinishTask (BradefenLocalization.Instance.GetLocalizedString (45792));
						return;
					}

					// Reached only after the events loop ran to its end; a device that is still Ok
					// is finished here.
					if (deviceResults[taskIndex].SuccessState == VariableWizardSuccessState.Ok)
					{
						deviceResults[taskIndex].FinishTask (BradefenLocalization.Instance.GetLocalizedString (45796));
					}
				}));

				// Stay with 10 tasks
				while (runningTasks.Count() >= 10)
				{
					// We throw away the tasks that are already finished so they don't keep accumulating.
					runningTasks.RemoveWhere (x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted);
					// After finished, cancelled or faulted tasks are dropped, the loop waits for
					// any task only while ten remain, then goes round to drop it. Example: with
					// ten running and one finishing, nine remain and the next device starts.
					if (runningTasks.Count >= 10)
					{
						await Task.WhenAny (runningTasks);
					}
				}
				// End of parallelization
			}

			// Finally all the tasks runnning.
			await Task.WhenAll (runningTasks);
			// The main result is finished once all device tasks have ended, whatever their
			// individual outcomes.
			mainTaskResult.FinishTask (BradefenLocalization.Instance.GetLocalizedString (45797));
		}

		/// <summary>
		/// A null list is ignored, and null entries, data or device lists are skipped. Every device
		/// DTO in every result gets the same GUID, null included.
		/// </summary>
		private void SetDevicesGuid (IList<Result<AssetManagementWMIInformationDTO>> deviceResult, Guid? deviceGuid)
		{
			if (deviceResult == null)
			{
				return;
			}

			foreach (Result<AssetManagementWMIInformationDTO> wmiResult in deviceResult)
			{
				if (wmiResult?.Data?.AssetManagementDeviceDTO != null)
				{
					foreach (AssetManagementDeviceDTO asset in wmiResult.Data.AssetManagementDeviceDTO)
					{
						asset.DeviceGuid = deviceGuid;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Reduces the generator's answer to three cases: true with the flag's date when a young
		/// entry exists, the busy error passed back after logging, or, for any other error or no
		/// entry, success with false and the date from Data if there is one.
		/// </summary>
		private Result<Tuple<bool, DateTime?>> YoungerGuidExists (UniqueGuidGenerator guidGenerator)
		{
			Result<Tuple<bool, DateTime?>> inventoryFlagExists = guidGenerator.AYoungInventoryFlagEntryExist();
			if (inventoryFlagExists.IsSuccess && inventoryFlagExists.Data.Item1)
			{
				return Result<Tuple<bool, DateTime?>>.AsSuccess (new Tuple<bool, DateTime?> (true, inventoryFlagExists.Data.Item2));
			}

			if (inventoryFlagExists.IsError)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error ("Problems detecting inventory flag: " + inventoryFlagExists.Message);
				if (inventoryFlagExists.ExitCode == BusyExitCode)
				{
					return inventoryFlagExists;
				}
			}

			return Result<Tuple<bool, DateTime?>>.AsSuccess (new Tuple<bool, DateTime?> (false, inventoryFlagExists.Data?.Item2));
		}

		/// <summary>
		/// Error results cancel the device result with their message and solution, and the loop
		/// moves on. The first device DTO of the first result that has one ends the method on
		/// success or failure, so at most one save is made, and MainTask then sees a non-Ok state
		/// after any earlier error.
		/// </summary>
		private async Task<Result<AssetManagementDeviceDTO>> SaveDevice (IList<Result<AssetManagementWMIInformationDTO>> devicesToSave,
		                                                                 VariableWizardTaskResult deviceTaskResult, DeviceConnectionInformation hostEntry)
		{
			for (var i = 0; i < devicesToSave.Count; i++)
			{
				Result<AssetManagementWMIInformationDTO> deviceResult = devicesToSave[i];
				if (deviceResult.IsError)
				{
					deviceTaskResult.CancelTask (deviceResult.Message, deviceResult.Solution, VariableWizardSuccessState.CancelGarteRexWithError);
					continue;
				}

				foreach (AssetManagementDeviceDTO device in deviceResult.Data.AssetManagementDeviceDTO)
				{
					// ShortName is used when present, otherwise LongName.
					var deviceName = device.ShortName ?? device.LongName;
					// The name reported by WMI, ShortName first, replaces this device's host entry.
					hostEntry.HostnameOrIpAddress = deviceName;
					try
					{
						deviceTaskResult.UpdateWorkingMessage (BradefenLocalization.Instance.GetLocalizedString (45798) + " " + deviceName + " " +
						                                       BradefenLocalization.Instance.GetLocalizedString (45807));
						// Sends the whole WMI information of this result, not only this device
						// DTO, together with the selected customer and site.
						AssetManagementDeviceDTO deviceDataParsed =
							await _serverService.SaveAssetManagementWmiInformationAsync (deviceResult.Data,
							                                                             _userSelectedCustomer.Customer.I3D, _selectedCustomerSiteI3D);

						// A null reply counts as a failed save; progress still moves up by 15
						// points, e.g. from 40 to 55.
						if (deviceDataParsed == null)
						{
							deviceTaskResult.UpdateWorkingMessage (
								BradefenLocalization.Instance.GetLocalizedString (45799),
								deviceTaskResult.ProgressInPercent + 15);
							return Result<AssetManagementDeviceDTO>.AsError (
								BradefenLocalization.Instance.GetLocalizedString (45799));
						}

						deviceTaskResult.UpdateWorkingMessage (
							BradefenLocalization.Instance.GetLocalizedString (45800),
							deviceTaskResult.ProgressInPercent + 15);

						return Result<AssetManagementDeviceDTO>.AsSuccess (deviceDataParsed);
					}
					catch (Exception e)
					{
						DocuBoardLogging.DocuBoardUiLogger.Error (
							BradefenLocalization.Instance.GetLocalizedString (45803), e);
						deviceTaskResult.UpdateWorkingMessage (
							BradefenLocalization.Instance.GetLocalizedString (45801) + deviceName);
						return Result<AssetManagementDeviceDTO>.AsError (
							BradefenLocalization.Instance.GetLocalizedString (45802) + deviceName);
					}
				}
			}

			// Reached when the list is empty, when every result is an error, or when no result
			// holds a device DTO.
			return Result<AssetManagementDeviceDTO>.AsError (BradefenLocalization.Instance.GetLocalizedString (1));
		}

		/// <summary>
		/// Returns null when there are no devices; otherwise a parent entry with the device count
		/// and one child with the Windows image per device.
		/// </summary>
		public override InventorySummary GetTaskSummary()
		{
			if (_userInventoryData?.DevicesToInventory == null || _userInventoryData?.DevicesToInventory.Count == 0)
			{
				return null;
			}

			var inventorySummary = new InventorySummary
			{
				Name = PageResult.Module,
				Image = PageResult.Image,
				Description = string.Format (BradefenLocalization.Instance.GetLocalizedString (13830),
				                             _userInventoryData.DevicesToInventory.Count) +
				              BradefenLocalization.Instance.GetLocalizedString (3975)
			};

			foreach (DeviceConnectionInformation inv in _userInventoryData.DevicesToInventory)
			{
				inventorySummary.ChildSummaries.Add (new InventorySummary
				{
					Image = new BitmapImage(_imageService.Windows), Name = inv.DisplayName
				});
			}

			return inventorySummary;
		}

		/// <summary>
		/// Stores the same four fields that SetData restores, as JSON tagged with this end action's
		/// type; the domain login object is included as it is.
		/// </summary>
		public override Tuple<SerializableEndActionType, string> ToSerializableEndAction()
		{
			var serializableEndActionWindows = new SerializableEndActionWindows
			{
				AdCredentials = _adDomainCredentials,
				SelectedDevices = _userInventoryData,
				Customer = _userSelectedCustomer,
				CustomerSiteI3D = _selectedCustomerSiteI3D
			};
			return new Tuple<SerializableEndActionType, string> (SerializableEndActionType.WindowsInventoryWizardEndAction,
			                                                     JsonConvert.SerializeObject (serializableEndActionWindows));
		}

		/// <summary>
		///     Nur zum Testen für Command-Interface. Bitte nicht ordentlich verwenden
		/// </summary>
		public void SetData (SerializableEndActionWindows data)
		{
			// Fills the fields that OnOtherPagePushData would otherwise set, so MainTask can run
			// on data restored from ToSerializableEndAction.
			_userSelectedCustomer = data.Customer;
			_userInventoryData = data.SelectedDevices;
			_adDomainCredentials = data.AdCredentials;
			_selectedCustomerSiteI3D = data.CustomerSiteI3D;
		}
	}
}
