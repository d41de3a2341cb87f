/*
 * Caches, per licence id, whether a remote web service reports that the current ticket holds that
 * licence. LoadRelevantLicenses queries the service once for each id in a fixed list and stores
 * the outcome, and CheckLicence then answers from that cache without any remote call.
 * LoadRelevantLicenses and ClearCache run one at a time through a single semaphore, but
 * CheckLicence reads the dictionary without taking it. Until a load has run, every check returns
 * false.
 */
using Bradefen.Host.Messages;
using DocuBoard.DAL.Common;
using DocuBoard.Common.Extensions;
using Bradefen.Interfaces.Administration.Logins;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.Common.Helper;
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
    public class LicenceService : ILicenceService
    {
        private readonly Dictionary<Guid, bool> _cache;

        private DateTime _cacheTime;

        private SemaphoreSlim _semaphore;

        private readonly List<Guid> _relevantLicenses = new List<Guid>
        {
            LicenseGuids.BrimevanPro, LicenseGuids.BrimevanMonitoring, LicenseGuids.BrimevanRFlow,
            LicenseGuids.BrimevanSupRemo, LicenseGuids.BrimevanN13Module,
            LicenseGuids.SmallBrimeVanInventoryForDalrotia, LicenseGuids.BrimevanBradefenUpdater,
            LicenseGuids.BrimevanInventory, LicenseGuids.BrimevanCompliance,
            LicenseGuids.BrimevanDirectNowRealtimeConnection, LicenseGuids.BrimevanEnterprise,
            LicenseGuids.BrimevanThirdPartyImport, LicenseGuids.BrimevanPayPerUse, LicenseGuids.BrimevanRMMBackup,
            LicenseGuids.RiverTeamviewer, LicenseGuids.AuthlogicsRiverIntegration, LicenseGuids.Bitdefender,
            LicenseGuids.TenantManager
        };

        public LicenceService()
        {
            _cache = new Dictionary<Guid, bool>();
            _cacheTime = new DateTime();
            _semaphore = new SemaphoreSlim(1, 1);
        }

        /// <summary>
        /// Returns false for any id not in the cache, including ids outside the relevant list or
        /// any id before the first load.
        /// </summary>
        public bool CheckLicence(Guid data)
        {
            if (_cache.TryGetValue(data, out var result))
            {
                return result;
            }

            return false;
        }

        public async Task<Result> LoadRelevantLicenses()
        {
            await _semaphore.WaitAsync();

            try
            {
                // If a call throws, the loop stops, ids already processed keep their new values,
                // and the exception propagates after the finally block releases the semaphore.
                foreach (Guid relevantLicense in this._relevantLicenses)
                {
                    Response result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CheckHasLicense(new Request<Guid> { Ticket = TicketManager.Ticket, Data = relevantLicense }));

                    // Any status other than OK is stored as false, so a refused check overwrites
                    // an earlier true.
                    _cache[relevantLicense] = result.Status == StatusCode.OK;
                }

                _cacheTime = DateTime.Now;
            }
            finally
            {
                _semaphore.Release();
            }

            return Result.AsSuccess();
        }

        public async Task ClearCache()
        {
            await _semaphore.WaitAsync();

            try
            {
                // After clearing, every CheckLicence returns false until LoadRelevantLicenses runs
                // again.
                _cache.Clear();
                _cacheTime = DateTime.MinValue;
            }
            finally
            {
                _semaphore.Release();
            }
        }
    }
}
