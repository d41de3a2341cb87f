/*
 * Collects patch information for a remote machine through RemoteWindowsUpdateHelper, using the IP
 * and credentials held by the scope helper, and writes it into the shared WMI information DTO.
 * CreateTaskResult creates the progress sub-result that InventoryData later updates. If it was not
 * called, TaskResult is null and the progress message is skipped. Failures come back as error
 * results, not as thrown exceptions.
 */
namespace DocuBoard.Inventory.Implementation.Software;

using System;
using System.Threading;
using System.Threading.Tasks;

using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common.Updates;
using DocuBoard.Inventory.Interfaces;

using Bradefen.Data.WebServices.Monitoring;

public class PatchesInventoryHelper : InventoryHelperBase
{
    public PatchesInventoryHelper(IInventoryLogger inventoryLogger,
                                  IBradefenLocalization bradefenLocalization,
                                  IImageService imageService)
        : base(inventoryLogger, bradefenLocalization, imageService)
    {
    }

    public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
    {
        this.TaskResult?.UpdateWorkingMessage(this.BradefenLocalization.GetLocalizedString("16272", "Lade Windows Updates..."));

        // The helper is created before the try block so that both the success path and the catch
        // block can dispose it.
        var windowsUpdateHelper = new RemoteWindowsUpdateHelper(scopeHelper.Domain, scopeHelper.Username, scopeHelper.Password, this.InventoryLogger);
        try
        {
            // The helper's own error result is returned unchanged below, so the DTO is not touched
            // when the remote query fails.
            var updateResultDto = await windowsUpdateHelper.GetRemoteWindowsUpdates(scopeHelper.Ip, token);
            windowsUpdateHelper.Dispose();

            if (updateResultDto.IsError)
            {
                // Only the message is carried over into the new error result.
                return Result<AssetManagementWMIInformationDTO>.AsError(updateResultDto.Message);
            }

            // On success the whole patch payload replaces whatever AssetManagementPatchDTO held
            // before.
            wmiInformation.AssetManagementPatchDTO = updateResultDto.Data;

            // The DTO is returned directly, so this line relies on the implicit conversion from
            // the DTO to a successful Result.
            return wmiInformation;
        }
        catch (Exception e)
        {
            windowsUpdateHelper.Dispose();

            // The localized prefix, a line break, a space and the exception text are joined once,
            // and the same string is both logged and returned.
            var message = this.BradefenLocalization.GetLocalizedString("22381", "Es ist ein unerwarteter Fehler beim Auslesen der Windows Updates aufgetreten:") + Environment.NewLine + " " + e.Message;
            this.InventoryLogger.Error(message, e);

            return Result<AssetManagementWMIInformationDTO>.AsError(message);
        }
    }

    public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
    {
        // Same title, image and 31U argument as the sub-result in WindowsUpdatesInventoryHelper.
        this.TaskResult = parentResult.CreateSubResult(this.BradefenLocalization.GetLocalizedString("16298", "Windows Updates"),
                                                       this.BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."),
                                                       false,
                                                       this.ImageService.WindowsUpdates, 31U);
        return this.TaskResult;
    }
}
