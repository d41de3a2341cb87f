using System.Threading.Tasks;
using Bradefen.Interfaces.RMMMonitoring.RMMAgent;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen.RMMAgent
{
    /// <summary>
    /// Contract for triggering tasks on RMM agents.
    /// </summary>
    public interface IRMMAgentTasksService
    {
        /// <summary>
        /// Starts an inventory task for the agent
        /// </summary>
        /// <param name="filter">Containing agent uuids</param>
        Task<Result> FastInventory(RMMAgentTasksFilter filter);
    }
}
