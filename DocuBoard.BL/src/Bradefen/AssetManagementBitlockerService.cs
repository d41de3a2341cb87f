/*
 * Passes asset-management BitLocker policy queries, saves and deletes to the Bradefen web service
 * and wraps the replies in Result values. Each method converts its input with ToRequest, awaits
 * CallAsync on the static connection instance, and maps success or failure without further
 * processing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using Bradefen.Interfaces.Bitlocker;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;

namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementBitlockerService : IAssetManagementBitlockerService
    {
        public async Task<Result<List<AssetManagementBitlockerPolicyDTO>>> GetBitlockerPoliciesByFilter(AssetManagementBitlockerPolicyFilter filter)
        {
            // The filter is converted and sent as is; on success the matching policies come back
            // in response.Data.
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementBitlockerPoliciesByFilter(filter.ToRequest()));

            if (response.Success)
            {
                return Result<List<AssetManagementBitlockerPolicyDTO>>.FromSuccess(response.Data);
            }

            return response.ToErrorResult<List<AssetManagementBitlockerPolicyDTO>>();
        }

        public async Task<Result<List<AssetManagementBitlockerPolicyDTO>>> SaveOrUpdateBitlockerPolicies(List<AssetManagementBitlockerPolicyDTO> listToSave)
        {
            // The whole list goes out in one call, and on success the list from the service's
            // reply is handed back, not the input list.
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagementBitlockerPolicies(listToSave.ToRequest()));

            if (response.Success)
            {
                return Result<List<AssetManagementBitlockerPolicyDTO>>.FromSuccess(response.Data);
            }

            return response.ToErrorResult<List<AssetManagementBitlockerPolicyDTO>>();
        }

        public async Task<Result> DeleteBitlockerPoliciesByFilter(AssetManagementBitlockerPolicyFilter filter)
        {
            var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementBitlockerPoliciesByFilter(filter.ToRequest()));

            if (response.Success)
            {
                return Result.FromSuccess();
            }

            // This failure path uses the untyped ToErrorResult because the method returns a Result
            // with no payload.
            return response.ToErrorResult();
        }
    }
}
