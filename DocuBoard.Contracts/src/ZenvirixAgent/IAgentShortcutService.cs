/*
 * Reads, saves and deletes agent shortcuts asynchronously, with each outcome wrapped in a Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Bradefen.Interfaces.ZenvirixAgent;
using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.RestRequests.RmmAgent;

namespace DocuBoard.Contracts.ZenvirixAgent
{
    public interface IAgentShortcutService
    {
        Task<Result<List<AgentShortcutDTO>>> GetAgentShortcuts(AgentShortcutFilter filter);
        /// <summary>
        /// Takes save requests but returns shortcut DTOs, not the requests themselves.
        /// </summary>
        Task<Result<List<AgentShortcutDTO>>> SaveOrUpdateAgentShortcuts(List<SaveAgentShortcutRequest> saveRequest);
        /// <summary>
        /// Deletion takes the whole DTO, not a key.
        /// </summary>
        Task<Result> DeleteAgentShortcut(AgentShortcutDTO toDelete);
    }
}
