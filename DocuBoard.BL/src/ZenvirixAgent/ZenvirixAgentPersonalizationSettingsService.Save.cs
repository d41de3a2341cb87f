using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.ZenvirixAgent;

public partial class ZenvirixAgentPersonalizationSettingsService
{
    public async Task<Result<ZenvirixAgentPersonalizationSettingsDTO>> SaveOrUpdateZenvirixAgentPersonalizationSettings(ZenvirixAgentPersonalizationSettingsDTO settings)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(client => client.SaveOrUpdateZenvirixAgentPersonalizationSettings(new Request<ZenvirixAgentPersonalizationSettingsDTO>
        {
            Ticket = TicketManager.Ticket,
            Data = settings
        }));
        return response.ToSingleResult();
    }
}
