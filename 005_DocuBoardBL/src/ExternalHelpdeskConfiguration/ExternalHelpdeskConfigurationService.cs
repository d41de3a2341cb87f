using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using Bradefen.Client.Contracts;
using Bradefen.Client.Contracts.ExternalHelpdesk;
using Bradefen.Interfaces.ExternalHelpdesk;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ExternalHelpdeskConfiguration;
using System.Linq;

namespace DocuBoard.BL.ExternalHelpdeskConfiguration
{
    /// <summary>
    /// Maps each remote contract response onto a Result and holds no state of its own.
    /// </summary>
    public class ExternalHelpdeskConfigurationService : IExternalHelpdeskConfigurationService
    {
        public async Task<Result<List<ExternalHelpdeskConfigurationDTO>>> GetExternalHelpdeskConfigurationByFilter(ExternalHelpdeskConfigurationFilter filter)
        {
            var response = await ExternalHelpdeskConfigurationContract.GetExternalHelpdeskConfigurations(filter);
            if (response.Success)
            {
                return Result.Create(response.Entities.ToList());
            }
            // Every remote failure becomes Internal_Communication_Error, but the response's
            // MessageCode and ExceptionType are passed along so callers can still see the cause.
            return Result.Error<List<ExternalHelpdeskConfigurationDTO>>(DocuBoardStatusCode.Internal_Communication_Error, response.MessageCode, response.ExceptionType);
        }

        /// <summary>
        /// On success this returns the entities the remote side sent back, not the list that was
        /// passed in.
        /// </summary>
        public async Task<Result<List<ExternalHelpdeskConfigurationDTO>>> SaveOrUpdateExternalHelpdeskConfiguration(List<ExternalHelpdeskConfigurationDTO> configuration)
        {
            var response = await ExternalHelpdeskConfigurationContract.StoreExternalHelpdeskConfigurations(configuration);
            if (response.Success)
            {
                return Result.Create(response.Entities.ToList());
            }
            return Result.Error<List<ExternalHelpdeskConfigurationDTO>>(DocuBoardStatusCode.Internal_Communication_Error, response.MessageCode, response.ExceptionType);
        }

        public async Task<Result> DeleteExternalHelpdeskConfigurationByFilter(ExternalHelpdeskConfigurationFilter filter)
        {
            var response = await ExternalHelpdeskConfigurationContract.DeleteExternalHelpdeskConfigurations(filter);
            if (response.Success)
            {
                return Result.Create();
            }
            return Result.Error(DocuBoardStatusCode.Internal_Communication_Error, response.MessageCode, response.ExceptionType);
        }
    }
}
