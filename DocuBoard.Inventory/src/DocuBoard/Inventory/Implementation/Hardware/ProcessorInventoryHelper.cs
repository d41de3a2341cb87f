/*
 * Collects every Win32_Processor instance from the CIMV2 WMI namespace into the shared inventory
 * object. InventoryData obtains a scope from the scope helper and lets
 * ManagementObjectSearcherHelper run the query, passing each WMI object to ConvertProcessor. It
 * then stores the resulting array on wmiInformation. CreateTaskResult is meant to run first,
 * because it sets the TaskResult that InventoryData reports progress to; without it that update is
 * skipped by the null-conditional call.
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
	public class ProcessorInventoryHelper : InventoryHelperBase
	{
		public ProcessorInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
			: base(inventoryLogger, bradefenLocalization, imageService)
		{
		}

		/// <summary>
		/// Every failure becomes an error Result rather than an exception: scope errors are passed
		/// through, cancellation yields a message, and query exceptions are logged and wrapped. On
		/// success the incoming wmiInformation instance itself is returned, with only its processor
		/// array replaced.
		/// </summary>
		public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
		{
			this.TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16281", "Lade Prozessoren..."));

			var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2)
				.ConfigureAwait(false);

			if (scopeResult.IsError)
			{
				return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
			}

			var processors = new ManagementObjectSearcherHelper<AssetManagementProcessorDTO>(
				scopeResult.Data,
				"SELECT * FROM Win32_Processor",
				ConvertProcessor);

			try
			{
				var processorsValues = processors.Get(token);
				// Checked after Get because ConvertProcessor returns null once cancellation is
				// requested, so whatever was collected meanwhile is not stored.
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError("Vorgang durch Benuter abgebrochen");
				}

				wmiInformation.AssetManagementProcessorDTO = processorsValues.ToArray();

				// Relies on a conversion from the DTO to the Result type that the method's return
				// type requires.
				return wmiInformation;
			}
			catch (Exception ex)
			{
				this.InventoryLogger.Error("Unhandled exception while 'GetProcessorsAsync'.", ex);
				return Result<AssetManagementWMIInformationDTO>.FromException(ex);
			}
		}

		/// <summary>
		/// Both CPUID and DeviceID take the WMI DeviceID value, and the numeric Architecture code
		/// goes through ParseProcessorArchitecture before it is stored.
		/// </summary>
		private AssetManagementProcessorDTO ConvertProcessor(ManagementBaseObject item, CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				return null;
			}

			var devicesDto = new AssetManagementProcessorDTO
			{
				Name = item.TryGetValue<string>("Name"),
				NumberOfCores = item.TryGetValue<int>("NumberOfCores"),
				Description = item.TryGetValue<string>("Description"),
				CPUID = item.TryGetValue<string>("DeviceID"),
				Vendor = item.TryGetValue<string>("Manufacturer"),
				MaxClockSpeed = item.TryGetValue<string>("MaxClockSpeed"),
				Architecture = this.ParseProcessorArchitecture(item.TryGetValue<int>("Architecture")),
				Characteristics = item.TryGetValue<int?>("Characteristics"),
				CpuStatus = item.TryGetValue<int?>("CpuStatus"),
				DeviceID = item.TryGetValue<string>("DeviceID"),
				ProcessorId = item.TryGetValue<string>("ProcessorId"),
				ProcessorType = item.TryGetValue<int?>("ProcessorType"),
				SerialNumber = item.TryGetValue<string>("SerialNumber"),
				Status = item.TryGetValue<string>("Status"),
				StatusInfo = item.TryGetValue<int?>("StatusInfo"),
				SystemName = item.TryGetValue<string>("SystemName")
			};

			return devicesDto;
		}

		/// <summary>
		/// Codes without a case, such as 4 or 7, yield an empty string and never null, so
		/// Architecture is always set; for example 9 gives x64 and 0 gives x86.
		/// </summary>
		private string ParseProcessorArchitecture(int architecture)
		{
			// https://learn.microsoft.com/de-de/windows/win32/cimwin32prov/win32-processor
			switch (architecture)
			{
				case 0:
					return "x86";
				case 1:
					return "MIPS";
				case 2:
					return "Alpha";
				case 3:
					return "PowerPC";
				case 5:
					return "ARM";
				case 6:
					return "Itanium-based sysetems";
				case 9:
					return "x64";
			}

			return string.Empty;
		}

		/// <summary>
		/// Stores the new progress entry in TaskResult for InventoryData to update; its weighting
		/// of 2 is double that of the RAID, USB and video helpers.
		/// </summary>
		public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
		{
			this.TaskResult = parentResult.CreateSubResult(
				BradefenLocalization.GetLocalizedString("16307", "Prozessor"),
				BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."),
				false,
				imageUri: ImageService.CPU,
				percentageWeighting: 2
			);

			return this.TaskResult;
		}
	}
}
