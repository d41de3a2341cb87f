/*
 * Reads the installed Windows server features from WMI and attaches them to the inventory record
 * being built. InventoryData gets a CIMV2 scope, queries Win32_ServerFeature, turns each returned
 * object into a feature DTO through ConvertOSFeature, and stores the resulting array on the
 * passed-in information object. CreateTaskResult sets the shared TaskResult that InventoryData
 * later updates with its progress message, so it must run first for that message to appear.
 */
using System;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation.Software
{
    public class OSFeaturesInventoryHelper : InventoryHelperBase
    {
        public OSFeaturesInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService) : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(
            ManagementScopeHelper scopeHelper,
            AssetManagementWMIInformationDTO wmiInformation,
            CancellationToken token)
        {
            // The null-conditional call lets inventory run even if no task result was created.
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16290", "Lade Windows Rollen..."));

            var scope = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);
            // A scope failure is passed on as an error result and no query is attempted.
            if (scope.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(scope);
            }

            ManagementObjectSearcherHelper<AssetManagementOSFeatureDTO> managementSearcher = new ManagementObjectSearcherHelper<AssetManagementOSFeatureDTO>(scope.Data, "SELECT * FROM Win32_ServerFeature", ConvertOSFeature);
            // Cancellation is checked before the query starts; this message is not localized,
            // unlike the later one.
            if (token.IsCancellationRequested)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError("Canceled");
            }

            try
            {

                var usersEnumeration = managementSearcher.Get(token);
                // If cancellation arrives during enumeration, the already converted features are
                // discarded and an error is returned instead.
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }

                wmiInformation.AssetManagementOSFeatureDTO = usersEnumeration.ToArray();
                return wmiInformation;
            }
            catch (ManagementException managemntEx)
            {
                InventoryLogger.Error("Unhandled Managemnet Exception while InventoryData", managemntEx);
                // Both statuses are logged above but treated as "no features": an empty array is
                // stored and the result succeeds, while any other management error fails.
                if (managemntEx.ErrorCode == ManagementStatus.NotFound || managemntEx.ErrorCode == ManagementStatus.InvalidClass)
                {
                    wmiInformation.AssetManagementOSFeatureDTO = new AssetManagementOSFeatureDTO[0];
                    return wmiInformation;
                }

                return Result<AssetManagementWMIInformationDTO>.FromException(managemntEx);
            }
            catch (Exception ex)
            {
                InventoryLogger.Error(ex.Message, ex);
                return Result<AssetManagementWMIInformationDTO>.FromException(ex);
            }
        }

        private AssetManagementOSFeatureDTO ConvertOSFeature(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                // Returns the type's default value instead of a converted feature once
                // cancellation is requested.
                return default;
            }
            var usr = new AssetManagementOSFeatureDTO()
            {
                FeatureID = item.TryGetValue<int>("ID"),
                FeatureParentID = item.TryGetValue<int?>("ParentID"),
                Name = item.TryGetValue<string>("Name"),
            };

            return usr;
        }

        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            // Storing the sub-result in TaskResult is what lets InventoryData report progress
            // under this step.
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16310", "Windows Rollen"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.OsFeatures);
            return TaskResult;
        }
    }
}
