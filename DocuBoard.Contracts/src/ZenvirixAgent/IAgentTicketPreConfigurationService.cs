/*
 * Reads and saves the single agent ticket pre-configuration; neither call takes a filter, and the
 * save returns a configuration DTO inside its Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Bradefen.Interfaces.ZenvirixAgent;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Agent;

namespace DocuBoard.Contracts.ZenvirixAgent
{
    public interface IAgentTicketPreConfigurationService
    {
        Task<Result<AgentTicketPreConfigurationDTO>> GetAgentTicketPreConfiguration();

        Task<Result<AgentTicketPreConfigurationDTO>> SaveOrUpdateAgentTicketPreConfiguration(AgentTicketPreConfigurationDTO configuration);
    }
}
