/*
 * Result-wrapped async read, batch save-or-update and filter-based delete of service-mode entries.
 * Save-or-update takes the same DTO type it returns, and delete yields a list of integers rather
 * than the removed DTOs.
 */
using Bradefen.Data.Lists;
using Bradefen.Interfaces.RMMMonitoring.SerivceMode;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.SchedulerDefinition;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ServiceMode;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    public interface IMonServiceModeService
    {
        #region MonServiceMode Methods

        Task<Result<List<MonServiceModeDTO>>> GetMonServiceMode(MonServiceModeFilter filter);

        Task<Result<List<MonServiceModeDTO>>> SaveOrUpdateMonServiceMode(List<MonServiceModeDTO> serviceModes);

        Task<Result<List<int>>> DeleteMonServiceMode(MonServiceModeFilter filter);

        #endregion MonServiceMode Methods
    }
}
