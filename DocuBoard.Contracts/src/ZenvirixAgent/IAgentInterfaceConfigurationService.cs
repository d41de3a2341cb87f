/*
 * Declares filter-based lookup, batch save-or-update and filter-based delete of agent interface
 * configurations; save returns a list of the same DTO type, and delete returns a bare Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Bradefen.Interfaces.ZenvirixAgent;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.ZenvirixAgent
{
    public interface IAgentInterfaceConfigurationService
    {
        Task<Result<List<AgentInterfaceConfigurationDTO>>> GetAgentInterfaceConfigurations(AgentInterfaceConfigurationFilter filter);

        Task<Result<List<AgentInterfaceConfigurationDTO>>> SaveOrUpdateAgentInterfaceConfigurations(List<AgentInterfaceConfigurationDTO> configurations);

        Task<Result> DeleteAgentInterfaceConfigurations(AgentInterfaceConfigurationFilter filter);
    }
}
