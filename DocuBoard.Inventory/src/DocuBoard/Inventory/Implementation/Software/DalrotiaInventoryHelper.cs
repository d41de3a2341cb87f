using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common.Dalrotia;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation.Software
{
  public class DalrotiaInventoryHelper : InventoryHelperBase
  {
    public DalrotiaInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
      : base(inventoryLogger, bradefenLocalization, imageService)
    {
    }

    /// <summary>
    /// Copies the Dalrotia configuration, licence hash, scheduler profiles and antivirus product list,
    /// all taken from one full inventory.
    /// </summary>
    public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation,
      CancellationToken token)
    {
      TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("21526", "Lade Antivirus Informationen..."));

      var dalrotiaDeviceInformationHelper = new DalrotiaDeviceInformationHelper(InventoryLogger, BradefenLocalization);
      var dalrotiaInformation = await dalrotiaDeviceInformationHelper.FullAntivirusInventory(scopeHelper, token);
      // On error the message is passed on and none of the four fields is set, so no partial Dalrotia
      // data ends up in the DTO.
      if (dalrotiaInformation.IsError)
      {
        return Result<AssetManagementWMIInformationDTO>.AsError(dalrotiaInformation.Message);
      }

      wmiInformation.DalrotiaConfiguration = dalrotiaInformation.Data.DalrotiaConfiguration;
      wmiInformation.DalrotiaLicenseHash = dalrotiaInformation.Data.DalrotiaLicenseHash;
      wmiInformation.DalrotiaSchedulerProfiles = dalrotiaInformation.Data.DalrotiaSchedulerProfiles;
      wmiInformation.AntivirusProducts = dalrotiaInformation.Data.AntivirusProducts;

      // The DTO is returned directly and converted implicitly into the success Result of the async
      // method.
      return wmiInformation;
    }

    public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
    {
      TaskResult = parentResult.CreateSubResult("Antivirus", BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.Antivirus, 1u, false);
      return TaskResult;
    }
  }
}
