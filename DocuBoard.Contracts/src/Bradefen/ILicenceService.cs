/*
 * Declares a licence check that runs synchronously on a Guid, plus asynchronous calls to load
 * licences and clear a cache.
 */
using System;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    public interface ILicenceService
    {
        /// <summary>
        /// Synchronous and returns a plain bool, not a Result.
        /// </summary>
        bool CheckLicence(Guid data);
        Task<Result> LoadRelevantLicenses();
        /// <summary>
        /// Returns a bare Task with no Result wrapper.
        /// </summary>
        Task ClearCache();
    }
}
