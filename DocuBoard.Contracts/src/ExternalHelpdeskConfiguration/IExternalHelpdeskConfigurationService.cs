/*
 * Declares filter-based lookup, batch save-or-update and filter-based delete of external helpdesk
 * configurations, each awaited and wrapped in a Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using Bradefen.Interfaces.ExternalHelpdesk;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.ExternalHelpdeskConfiguration
{
    public interface IExternalHelpdeskConfigurationService
    {
        Task<Result<List<ExternalHelpdeskConfigurationDTO>>> GetExternalHelpdeskConfigurationByFilter(ExternalHelpdeskConfigurationFilter filter);

        Task<Result<List<ExternalHelpdeskConfigurationDTO>>> SaveOrUpdateExternalHelpdeskConfiguration(List<ExternalHelpdeskConfigurationDTO> configuration);

        /// <summary>
        /// Delete returns a bare Result with no payload, unlike the lookup and save calls.
        /// </summary>
        Task<Result> DeleteExternalHelpdeskConfigurationByFilter(ExternalHelpdeskConfigurationFilter filter);
    }
}
