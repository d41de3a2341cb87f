/*
 * Reads every Win32_Service instance through the Cimv2 scope that the scope helper supplies and
 * stores them as AssetManagementServiceDTO entries on the shared WMI information DTO.
 * InventoryData first obtains or reuses the scope, then runs the query through
 * ManagementObjectSearcherHelper. That helper calls ConvertService once for each management
 * object. Cancellation is checked both inside the per-item converter and after the query returns.
 * Errors from scope creation, from the query or from the conversion become error results, and the
 * DTO's service list is left unchanged.
 */
namespace DocuBoard.Inventory.Implementation.Software;

using System;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;

using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;

using Bradefen.Data.WebServices.Monitoring;

public class WindowsServiceInventoryHelper : InventoryHelperBase
{ 
    public WindowsServiceInventoryHelper(IInventoryLogger inventoryLogger,
                                         IBradefenLocalization bradefenLocalization,
                                         IImageService imageService)
        : base(inventoryLogger, bradefenLocalization, imageService)
    {
    }

    public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
    {
        this.TaskResult?.UpdateWorkingMessage(this.BradefenLocalization.GetLocalizedString("16271", "Lade Dienste..."));

        // ConfigureAwait(false) lets the rest of the method continue on any thread, and nothing
        // after it depends on the caller's context.
        var cimv2ResultDto = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);
        if (cimv2ResultDto.IsError)
        {
            // Passes the scope failure through as this method's error result.
            return Result<AssetManagementWMIInformationDTO>.AsError(cimv2ResultDto);
        }

        // ConvertService is passed as the converter delegate, so each row of the WQL query is
        // turned into a DTO by that method.
        var waqService = new ManagementObjectSearcherHelper<AssetManagementServiceDTO>(cimv2ResultDto.Data, "SELECT * FROM Win32_Service", ConvertService);
        try
        {
            var resultAsync = waqService.Get(token);
            // Checked after the query returns, so a cancellation during the query yields the
            // localized cancelled-by-user error rather than a partial list.
            if (token.IsCancellationRequested)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(this.BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
            }

            // ToArray materializes the results, so any exception raised while enumerating them
            // still lands in the catch below.
            wmiInformation.AssetManagementServiceDTO = resultAsync.ToArray();
            return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
        }
        catch (Exception e)
        {
            this.InventoryLogger.Error("Unhandled exception while 'GetServicesAsync'.", e);

            // FromException keeps the original exception in the result rather than only its
            // message.
            return Result<AssetManagementWMIInformationDTO>.FromException(e);
        }
    }

    public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
    {
        this.TaskResult = parentResult.CreateSubResult(this.BradefenLocalization.GetLocalizedString("16297", "Dienste"),
                                                       this.BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."),
                                                       false,
                                                       this.ImageService.WindowsServices, 2U);
        return this.TaskResult;
    }
    
    /// <summary>
    /// Returns null as soon as cancellation is requested, so no further properties are read.
    /// Otherwise each DTO field is filled by the WMI property name passed to TryGetValue. ProcessId
    /// and Started are read as nullable types, so missing values stay null.
    /// </summary>
    private AssetManagementServiceDTO? ConvertService(ManagementBaseObject item, CancellationToken token)
    {
        if (token.IsCancellationRequested)
        {
            return null;
        }

        var result = new AssetManagementServiceDTO
        {
            Caption = item.TryGetValue<string>("Caption"),
            ExecutableName = item.TryGetValue<string>("StartName"),
            ServiceName = item.TryGetValue<string>("Name"),
            StartupType = item.TryGetValue<string>("State"),
            Description = item.TryGetValue<string>("Description"),
            DisplayName = item.TryGetValue<string>("DisplayName"),          
            ProcessId = item.TryGetValue<int?>("ProcessId"),
            Started = item.TryGetValue<bool?>("Started"),
            StartMode = item.TryGetValue<string>("StartMode"),
            State = item.TryGetValue<string>("State"),
            Status = item.TryGetValue<string>("Status")
        };

        return result;
    }
}
