/*
 * Declares read, batch save and delete of Falcon agent rollout groups; unlike most services here,
 * the results are not wrapped in a Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.RestRequests;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.FalconSecure
{
    public interface IFalconAgentRolloutGroupService
    {
        Task<List<FalconRolloutGroupDTO>> GetFalconRolloutGroups();

        Task<List<FalconRolloutGroupDTO>> SaveOrUpdateFalconRolloutGroups(List<SaveFalconRolloutGroupRequest> updateGroupRequests);

        /// <summary>
        /// Takes a single integer key rather than a filter.
        /// </summary>
        Task DeleteFalconRolloutGroup(int rolloutGroupI3D);
    }
}
