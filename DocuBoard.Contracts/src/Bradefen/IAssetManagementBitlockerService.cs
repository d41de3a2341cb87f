/*
 * Declares a filtered read, a batch save and a filtered delete for Bitlocker policies, each
 * returning a Task wrapped in a Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementBitlockerService
    {
        /// <summary>
        /// The global:: prefix makes Bradefen resolve from the root namespace; without it the name
        /// would bind to the enclosing DocuBoard.Contracts.Bradefen namespace.
        /// </summary>
        Task<Result<List<AssetManagementBitlockerPolicyDTO>>> GetBitlockerPoliciesByFilter(global::Bradefen.Interfaces.Bitlocker.AssetManagementBitlockerPolicyFilter filter);
        Task<Result<List<AssetManagementBitlockerPolicyDTO>>> SaveOrUpdateBitlockerPolicies(List<AssetManagementBitlockerPolicyDTO> listToSave);
        Task<Result> DeleteBitlockerPoliciesByFilter(global::Bradefen.Interfaces.Bitlocker.AssetManagementBitlockerPolicyFilter filter);
    }
}
