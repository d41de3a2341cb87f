/*
 * Loads the target's installed applications through InstalledSoftwareHelper, using the scope's
 * domain, credentials and address. The list is stored on the DTO. CreateTaskResult must run first
 * for the progress message to be shown.
 */
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common.Application;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation.Software
{
  public class ApplicationInventoryHelper : InventoryHelperBase
  {
    public ApplicationInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
      : base(inventoryLogger, bradefenLocalization, imageService)
    {
    }

    public override Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
    {
      TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16292", "Lade Anwendungen..."));

      var applicationInventoryHelper = new InstalledSoftwareHelper();
      var installedApplications = applicationInventoryHelper.GetInstalledSoftware(scopeHelper.Domain, scopeHelper.Username, scopeHelper.Password, scopeHelper.Ip, InventoryLogger, null, token);
      // Only the helper result's Data is copied. InventoryData reports success whatever the
      // helper's result says.
      wmiInformation.AssetManagementApplicationDTO = installedApplications.Data;
      return Task.FromResult(Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation));
    }

    public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
    {
      // The sub-result is kept in TaskResult, which the null-checked message in InventoryData
      // writes to.
      TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16312", "Anwendungen"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.Software, 71u, false);
      return TaskResult;
    }
  }
}
