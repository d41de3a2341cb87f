/*
 * Reads and updates the agent ticket pre-configuration through the shared web service connection.
 * Both methods convert the reply with ToSingleResult, so each one yields a Result that carries one
 * AgentTicketPreConfigurationDTO.
 */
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
    public class AgentTicketPreConfigurationServiceService : IAgentTicketPreConfigurationService
    {
        /// <returns>Ergebnis der Methode</returns>
        public async Task<Result<AgentTicketPreConfigurationDTO>> GetAgentTicketPreConfiguration()
        {
            // No argument is passed, so the request names no particular configuration.
            var r = await  WebServiceConnections.Instance.Connection.GetAgentTicketPreConfiguration();

            return r.ToSingleResult();
        }

        /// <param name="configuration">Die aktualisierte Konfiguration</param>
        /// <returns>Ergebnis der Methode</returns>
        public async Task<Result<AgentTicketPreConfigurationDTO>> SaveOrUpdateAgentTicketPreConfiguration(AgentTicketPreConfigurationDTO configuration)
        {
            // This method always uses the update operation, even though its name says
            // SaveOrUpdate; there is no separate insert path here.
            var r = await WebServiceConnections.Instance.Connection.UpdateAgentTicketPreConfiguration(configuration);

            return r.ToSingleResult();
        }
    }
}
