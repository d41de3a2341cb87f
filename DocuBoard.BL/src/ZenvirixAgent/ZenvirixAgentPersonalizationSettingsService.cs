/*
 * Fetches the agent personalization settings from the remote web service for the current session
 * ticket and returns them wrapped as a single result.
 */
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.ZenvirixAgent;

public partial class ZenvirixAgentPersonalizationSettingsService : IZenvirixAgentPersonalizationSettingsService
{
    public async Task<Result<ZenvirixAgentPersonalizationSettingsDTO>> GetZenvirixAgentPersonalizationSettings()
    {
        // The request carries only the ticket, read from TicketManager at the moment of the call.
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(client => client.GetZenvirixAgentPersonalizationSettings(new()
        {
            Ticket = TicketManager.Ticket
        }));
        // The raw service response is converted into a Result here.
        return response.ToSingleResult();
    }
}
