/*
 * Collects every Win32_SCSIController instance from the CIMV2 WMI namespace as RAID controller
 * DTOs on the shared inventory object. CreateTaskResult sets the progress entry. InventoryData
 * then resolves the scope and runs the query through ManagementObjectSearcherHelper, with
 * ConvertRaidController as the per-item mapper. Finally it writes the array into wmiInformation.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;
using System;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Implementation.Hardware
{
	public class RaidControllerInventoryHelper : InventoryHelperBase
	{
		/// <summary>
		/// Returns an error Result on scope failure, on cancellation, or on any exception from the
		/// query, and logs the exception in the last case. Otherwise it returns wmiInformation with
		/// its RAID controller array replaced.
		/// </summary>
		public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
		{
			this.TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16279", "Lade Raid Controller..."));

			var processorsResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2)
				.ConfigureAwait(false);

			if (processorsResult.IsError)
			{
				return Result<AssetManagementWMIInformationDTO>.AsError(processorsResult);
			}

			var processors = new ManagementObjectSearcherHelper<AssetManagementRAIDControllerDTO>(
				processorsResult.Data,
				"SELECT * FROM Win32_SCSIController",
				ConvertRaidController);

			try
			{
				var raidControllersVals = processors.Get(token);
				// Needed after Get because ConvertRaidController yields null items once
				// cancellation is requested; the cancellation message here is localized.
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
				}

				wmiInformation.AssetManagementRAIDControllerDTO = raidControllersVals.ToArray();

				return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
			}
			catch (Exception ex)
			{
				this.InventoryLogger.Error("Unhandled exception while 'GetRaidControllersAsync'.", ex);
				return Result<AssetManagementWMIInformationDTO>.FromException(ex);
			}
		}

		/// <summary>
		/// SerialNumber is never read from WMI and is set to null explicitly. EnabledState takes
		/// the textual Status value rather than a numeric state code.
		/// </summary>
		private AssetManagementRAIDControllerDTO ConvertRaidController(ManagementBaseObject item, CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				return null;
			}

			var devicesDto = new AssetManagementRAIDControllerDTO
			{
				SerialNumber = null,
				ControllerName = item.TryGetValue<string>("Name"),
				ControllerID = item.TryGetValue<string>("DeviceID"),
				EnabledState = item.TryGetValue<string>("Status"),
				Description = item.TryGetValue<string>("Description"),
				DriverName = item.TryGetValue<string>("DriverName"),
				HardwareVersion = item.TryGetValue<string>("HardwareVersion"),
				StatusInfo = item.TryGetValue<int?>("StatusInfo"),
				SystemName = item.TryGetValue<string>("SystemName")
			};

			return devicesDto;

		}

		/// <summary>
		/// The progress entry carries a weighting of 1, half the processor helper's, and is kept in
		/// TaskResult for InventoryData's working message.
		/// </summary>
		public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
		{
			this.TaskResult = parentResult.CreateSubResult(
				BradefenLocalization.GetLocalizedString("16305", "Raid Controller"),
				BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."),
				false,
				imageUri: ImageService.RAID,
				percentageWeighting: 1
			);

			return this.TaskResult;
		}

		public RaidControllerInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService) : base(inventoryLogger, bradefenLocalization, imageService)
		{
		}
	}
}
