/*
 * Reads the firewall status of the scanned machine and stores it on the inventory record. A
 * WindowsFirewallHelper is built from the scope helper's domain and credentials, plus a flag
 * telling whether the target IP is this machine. An error from the helper becomes an error result
 * that carries only its message text.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Firewall;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common.Firewall;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation.Software
{
    public class FirewallStatusInventoryHelper : InventoryHelperBase
    {
        public FirewallStatusInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16289", "Lade Firewall Informationen..."));

            // The cancellation token is never checked in this step, so it runs to the end once
            // started.
            var isLocalMachine = await Utility.IsLocalMachineAsync(scopeHelper.Ip);

            var windowsFirewallHelper = new WindowsFirewallHelper(scopeHelper.Domain, scopeHelper.Username, scopeHelper.Password, InventoryLogger, BradefenLocalization, isLocalMachine);

            var statusResult = windowsFirewallHelper.GetRemoteFirewallStatus(scopeHelper.Ip);
            
            if (statusResult.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(statusResult.Message);
            }

            wmiInformation.FirewallStatus = statusResult.Data;

            // The method returns a Result, so the record is converted implicitly into that Result
            // here.
            return wmiInformation;
        }

        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            // The title "Firewall" is passed as a literal and is not localized.
            TaskResult = parentResult.CreateSubResult("Firewall", BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.WindowsFirewall, 1, false);
            return TaskResult;
        }
    }
}
