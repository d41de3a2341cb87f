/*
 * Collects every Win32_VideoController instance from the CIMV2 WMI namespace into the shared
 * inventory object and gives each controller an identifier. InventoryData resolves the scope and
 * runs the query through ManagementObjectSearcherHelper, with ConvertVideoController mapping each
 * object. It then fills in VideoControllerId for every entry that lacks one before storing the
 * array on wmiInformation. CreateTaskResult supplies the progress entry that InventoryData
 * updates.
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
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Implementation.Hardware
{
	public class VideoControllerInventoryHelper : InventoryHelperBase
	{
		public VideoControllerInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService) : base(inventoryLogger, bradefenLocalization, imageService)
		{
		}

		public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
		{
			this.TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16278", "Lade Grafikkarten..."));

			var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2)
				.ConfigureAwait(false);

			if (scopeResult.IsError)
			{
				return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
			}

			var processors = new ManagementObjectSearcherHelper<AssetManagementVideoControllerDTO>(
				scopeResult.Data,
				"SELECT * FROM Win32_VideoController",
				ConvertVideoController);

			try
			{
				var videoControllersValues = processors.Get(token);
				// Checked after Get since ConvertVideoController returns null items once
				// cancellation is requested.
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
				}

				// A null result from Get becomes the error Data not exists instead of an empty
				// array.
				if (videoControllersValues != null)
				{
					foreach (var videoController in videoControllersValues)
					{
						// ConvertVideoController always leaves VideoControllerId null, so every
						// controller passes this test and gets a hashed id.
						if (string.IsNullOrWhiteSpace(videoController.VideoControllerId))
						{
							// A null Name concatenates as an empty string, so the key then
							// consists of the DeviceI3D text alone.
							var videoControllerIdStr = videoController.Name + videoController.DeviceI3D.ToString();

							// A new MD5 instance is created and disposed for each controller. The
							// 16-byte digest becomes a 24-character Base64 string. The same Name
							// and DeviceI3D always give the same id, so two controllers with equal
							// values share one.
							using (var md5 = MD5.Create())
							{
								var inputBytes = Encoding.UTF8.GetBytes(videoControllerIdStr);
								var hashBytes = md5.ComputeHash(inputBytes);

								videoController.VideoControllerId = Convert.ToBase64String(hashBytes);
							}
						}
					}

					wmiInformation.AssetManagementVideoControllerDTO = videoControllersValues.ToArray();
					return wmiInformation;
				}
				else
				{
					return Result<AssetManagementWMIInformationDTO>.AsError("Data not exists");
				}
			}
			catch (Exception ex)
			{
				this.InventoryLogger.Error("Unhandled exception while 'GetVideoControllersAsync'.", ex);
				return Result<AssetManagementWMIInformationDTO>.FromException(ex);
			}
		}

		/// <summary>
		/// DriverDate is read as a non-nullable DateTime while InstallDate is nullable;
		/// VideoControllerId stays null for InventoryData to fill in.
		/// </summary>
		private AssetManagementVideoControllerDTO ConvertVideoController(ManagementBaseObject item, CancellationToken token)
		{
			if (token.IsCancellationRequested)
			{
				return null;
			}

			var devicesDto = new AssetManagementVideoControllerDTO
			{
				AdapterRam = item.TryGetValue<string>("AdapterRAM"),
				Description = item.TryGetValue<string>("Description"),
				Name = item.TryGetValue<string>("Name"),
				DeviceID = item.TryGetValue<string>("DeviceID"),
				DriverDate = item.TryGetValue<DateTime>("DriverDate"),
				DriverVersion = item.TryGetValue<string>("DriverVersion"),
				InstallDate = item.TryGetValue<DateTime?>("InstallDate"),
				Status = item.TryGetValue<string>("Status"),
				StatusInfo = item.TryGetValue<int?>("StatusInfo"),
				SystemName = item.TryGetValue<string>("SystemName"),
				VideoControllerId = null
			};

			return devicesDto;
		}

		/// <summary>
		/// Weighting 1, stored in TaskResult for InventoryData's progress message.
		/// </summary>
		public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
		{
			this.TaskResult = parentResult.CreateSubResult(
				BradefenLocalization.GetLocalizedString("16304", "Grafikkarte"),
				BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."),
				false,
				imageUri: ImageService.VideoController,
				percentageWeighting: 1
			);

			return this.TaskResult;
		}
	}
}
