/*
 * Collects every Win32_USBController instance from the CIMV2 WMI namespace and stores them as USB
 * device DTOs on the shared inventory object. CreateTaskResult creates the progress entry that
 * InventoryData updates. InventoryData checks for cancellation and resolves the scope, then runs
 * the query through ManagementObjectSearcherHelper with ConvertUsbDevice mapping each object. It
 * writes the resulting array into wmiInformation.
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
	public class USBDeviceInventoryHelper : InventoryHelperBase
	{
		public USBDeviceInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService) : base(inventoryLogger, bradefenLocalization, imageService)
		{
		}

		public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
		{
			this.TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16277", "Lade USB Geräte..."));

			// Tested before the scope is requested, so a run that is already cancelled never asks
			// the scope helper for a WMI connection.
			if (token.IsCancellationRequested)
			{
				return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
			}

			var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2)
				.ConfigureAwait(false);

			if (scopeResult.IsError)
			{
				return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
			}

			var processors = new ManagementObjectSearcherHelper<AssetManagementUSBDeviceDTO>(
				scopeResult.Data,
				"SELECT * FROM Win32_USBController",
				ConvertUsbDevice);

			try
			{
				var usbDevicesValues = processors.Get(token);

				wmiInformation.AssetManagementUSBDeviceDTO = usbDevicesValues.ToArray();

				return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
			}
			catch (Exception ex)
			{
				this.InventoryLogger.Error("Unhandled exception while 'GetUsbDevicesAsync'.", ex);
				return Result<AssetManagementWMIInformationDTO>.FromException(ex);
			}
		}

		/// <summary>
		/// Returns null instead of a DTO once cancellation is requested; otherwise it maps the WMI
		/// properties one to one and leaves Caption to be derived below.
		/// </summary>
		private AssetManagementUSBDeviceDTO ConvertUsbDevice(ManagementBaseObject item, CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				return null;
			}

			var devicesDto = new AssetManagementUSBDeviceDTO
			{
				Manufacturer = item.TryGetValue<string>("Manufacturer"),
				Status = item.TryGetValue<string>("Status"),
				Name = item.TryGetValue<string>("Name"),
				StatusInfo = item.TryGetValue<int?>("StatusInfo"),
				SystemName = item.TryGetValue<string>("SystemName"),
				TimeOfLastReset = item.TryGetValue<DateTime?>("TimeOfLastReset"),
				Caption = null
			};

			// Caption is still null when this runs, so the fallback always copies Name. A blank
			// Caption reaches the DTO only when Name is blank too.
			devicesDto.Caption = string.IsNullOrWhiteSpace(devicesDto.Caption) ? devicesDto.Name : devicesDto.Caption;

			return devicesDto;
		}

		/// <summary>
		/// Weighting 1 for the USB progress entry, which is kept in TaskResult so InventoryData can
		/// post its working message.
		/// </summary>
		public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
		{
			this.TaskResult = parentResult.CreateSubResult(
				BradefenLocalization.GetLocalizedString("16303", "USB Geräte"),
				BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."),
				false,
				imageUri: ImageService.USB,
				percentageWeighting: 1
			);

			return this.TaskResult;
		}
	}
}
