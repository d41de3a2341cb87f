/*
 * Reads and stores the one set of Zenvirix agent personalization settings with the same get and
 * save-or-update pattern as the ticket pre-configuration, returning the saved settings inside the
 * Result.
 */
using DocuBoard.Common.Helper;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Bradefen.Interfaces.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent.Files;

namespace DocuBoard.Contracts.ZenvirixAgent
{
    public interface IZenvirixAgentPersonalizationSettingsService
    {
        Task<Result<ZenvirixAgentPersonalizationSettingsDTO>> GetZenvirixAgentPersonalizationSettings();

        Task<Result<ZenvirixAgentPersonalizationSettingsDTO>> SaveOrUpdateZenvirixAgentPersonalizationSettings(ZenvirixAgentPersonalizationSettingsDTO settings);
    }
}
