/*
 * Saves Dalrotia OTC information and queries its license state asynchronously, with ClearCache as
 * the one synchronous member, dropping whatever an implementation caches.
 */
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;
using GarteRex.WebServices.Core.Entities.Dalrotia;

namespace DocuBoard.Contracts.GarteRex
{
    public interface IPortalDalrotiaOTCInformationService
    {
        Task<Result> SaveDalrotiaOTCInformation(DalrotiaOTCInformationDTO otcInformation);

        Task<Result> RefreshLastActivationDate(List<string> otcList);
        /// <summary>
        /// Result&lt;bool&gt; keeps a failed lookup apart from a plain false answer.
        /// </summary>
        Task<Result<bool>> HasAnyRevokedDalrotiaLicense();

        void ClearCache();
    }
}
