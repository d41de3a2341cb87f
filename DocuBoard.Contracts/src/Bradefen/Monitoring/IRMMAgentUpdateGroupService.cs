using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    /// <summary>
    /// Contract for agent versions and agent update groups; unlike most of these services, results
    /// are returned unwrapped, without Result.
    /// </summary>
    public interface IRMMAgentUpdateGroupService
    {
        /// <summary>
        /// Returns all available Agent versions
        /// </summary>
        Task<AgentUpdateManifestDTO> GetAvailableAgentVersions();

        /// <summary>
        /// Get all update groups
        /// </summary>
        Task<List<RMMAgentUpdateGroupDTO>> GetRMMAgentUpdateGroups();

        /// <summary>
        ///  save or update all update groups
        /// </summary>
        Task<List<RMMAgentUpdateGroupDTO>> SaveOrUpdateRMMAgentUpdateGroups(List<SaveRMMAgentUpdateGroupRequest> updateGroupRequests);

        /// <summary>
        /// delete a specific RMM agent update group
        /// </summary>
        Task DeleteRMMAgentUpdateGroup(int updateGroupI3D);

        /// <summary>
        /// check if there is an update available for the agent
        /// </summary>
        Task<bool> RMMAgentUpdateAvailable();

        /// <summary>
        /// Synchronous, and the only member without a Task.
        /// </summary>
        void ClearCache();
    }
}
