/*
 * Forwards the reading, saving and deleting of agent interface configurations to the web service
 * connection held by WebServiceConnections.Instance, and turns each reply into a Result for the
 * caller. The three methods keep no state of their own. Each one reads the shared connection
 * again, awaits one remote call and converts the reply with the ToResult extension in scope, so
 * the methods can be called in any order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.RestRequests.RmmAgent;
using Bradefen.Interfaces.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.RmmAgent.RestRequests;

namespace DocuBoard.BL.ZenvirixAgent
{
    public class AgentInterfaceConfigurationService : IAgentInterfaceConfigurationService
    {
        /// <param name="filter">Filtert die Konfigurationen</param>
        /// <returns>Ergebnis der Methode</returns>
        public async Task<Result<List<AgentInterfaceConfigurationDTO>>> GetAgentInterfaceConfigurations(AgentInterfaceConfigurationFilter filter)
        {
            // The connection is looked up on every call rather than cached in a field, so if the
            // shared instance swaps its connection, the next request uses the new one.
            var r = await WebServiceConnections.Instance.Connection.GetAgentInterfaceConfigurations(filter);

            return r.ToResult();
        }

        /// <param name="configurations">Die Daten der einzufügenden/zu bearbeitenden Konfigurationen</param>
        /// <returns>Ergebnis der Methode</returns>
        public async Task<Result<List<AgentInterfaceConfigurationDTO>>> SaveOrUpdateAgentInterfaceConfigurations(List<AgentInterfaceConfigurationDTO> configurations)
        {
            var r = await WebServiceConnections.Instance.Connection.SaveAgentInterfaceConfigurations(configurations);

            return r.ToResult();
        }

        /// <param name="filter">Filtert die Konfigurationen, die gelöscht werden sollen</param>
        /// <returns>Ergebnis der Methode</returns>
        public async Task<Result> DeleteAgentInterfaceConfigurations(AgentInterfaceConfigurationFilter filter)
        {
            // Deletion is chosen by a filter, the same kind used for reading, and the result
            // carries no payload, only success or error.
            var r = await WebServiceConnections.Instance.Connection.DeleteAgentInterfaceConfigurations(filter);

            return r.ToResult();
        }
    }
}
