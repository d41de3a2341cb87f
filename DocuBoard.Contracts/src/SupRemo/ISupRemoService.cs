/*
 * Manages SupRemo data of four kinds: device information, settings, personal data and a timeline.
 * Information and settings each have filter-based reads and deletes plus a save-or-update that
 * returns the resulting objects. A connection token is fetched for one device by its integer key,
 * and personal data is read in full without a filter.
 */
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.Interfaces.SupRemo;
using Bradefen.Interfaces.SupRemo.TimeLine;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.SupRemo
{
    public interface ISupRemoService
    {
        Task<Result<List<SupRemoInformationDTO>>> GetSupRemoInformation(SupRemoInformationFilter filter);
        Task<Result<List<SupRemoInformationDTO>>> SaveOrUpdateSupRemoInformation(List<SupRemoInformationDTO> information);
        Task<Result> DeleteSupRemoInformation(SupRemoInformationFilter filter);
        Task<Result<SupRemoTokenAuthResponse>> GetSupRemoConnectionToken(int deviceI3D);
        Task<Result<SupRemoSettingsDTO>> GetSupRemoSettings(SupRemoSettingsFilter filter);
        Task<Result<SupRemoSettingsDTO>> SaveOrUpdateSupRemoSettings(SupRemoSettingsDTO settings);
        Task<Result> DeleteSupRemoSettings(SupRemoSettingsFilter filter);

        /// <summary>
        /// The parameter named filter carries a personal data DTO to store, not a query, and only a
        /// plain Result comes back.
        /// </summary>
        Task<Result> SaveOrUpdateSupremoPersonalData(TaldaLia.Bradefen.WebServices.Entities.SupRemo.SupremoPersonalDataDTO filter);

        Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.SupRemo.SupremoPersonalDataDTO>>> GetSupremoPersonalData();

        Task<Result<List<SupremoTimeLineDTO>>> GetSupRemoInformationTimeLine(SupremoTimelineExternFilter filter);
    }
}
