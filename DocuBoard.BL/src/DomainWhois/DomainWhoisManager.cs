/*
 * Looks up WHOIS data for a list of domain names at the same time and returns the successfully
 * trimmed records in one success result. The public overload starts one private single-domain
 * lookup per name and waits for all of them. Each single lookup catches and logs its own failure,
 * so a domain that fails is left out and does not fail the batch.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Bradefen.Data.WebServices.Monitoring;

using DocuBoard.BL.DomainWhois.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Logging;

using Whois;
using Whois.Domain;

namespace DocuBoard.BL.DomainWhois
{
    /// <summary>
    /// This class is used to get the whois information for a domain
    /// </summary>
    public sealed class DomainWhoisManager
    {
        /// <summary>
        /// Gets the domain detail
        /// </summary>
        public async Task<Result<ConcurrentBag<AssetManagementCustomerDomainDTO>>> GetDomainDetailAsync(IList<string> domainNameList, CancellationToken token)
        {
            ConcurrentBag<AssetManagementCustomerDomainDTO> customerDomainList = new ConcurrentBag<AssetManagementCustomerDomainDTO>();
            // A null or empty list skips all lookups and still returns success with an empty bag.
            if (domainNameList != null && domainNameList.Count > 0)
            {
                try
                {
                    // Nothing runs yet, because Select is lazy. Task.WhenAll enumerates the
                    // sequence and starts every lambda at once.
                    IEnumerable<Task> tasks = domainNameList.Select(async item =>
                                                                    {
                                                                        var customerDomain = await this.GetDomainDetailAsync(item, token);
                                                                        if (customerDomain.IsSuccess)
                                                                        {
                                                                            // Completed lookups may add from different threads,
                                                                            // so the bag must be thread-safe. The order of its
                                                                            // items does not follow the input list.
                                                                            customerDomainList.Add(customerDomain.Data);
                                                                        }
                                                                    });

                    await Task.WhenAll(tasks);
                }
                catch (Exception ex)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(ex);
                    return Result<ConcurrentBag<AssetManagementCustomerDomainDTO>>.FromException(ex);
                }
            }

            return Result<ConcurrentBag<AssetManagementCustomerDomainDTO>>.AsSuccess(customerDomainList);
        }

        private async Task<Result<AssetManagementCustomerDomainDTO>> GetDomainDetailAsync(string domainName, CancellationToken token)
        {
            AssetManagementCustomerDomainDTO customerDomain = new AssetManagementCustomerDomainDTO();

            try
            {
                // The lookup blocks, so it runs on the thread pool. The token only stops a lookup
                // that has not started yet. If that happens, the cancellation exception is caught
                // below and this domain is dropped.
                WhoisRecord whoisRecord = await Task.Run((() => { return new WhoisLookup().Lookup(domainName); }), token);
                customerDomain = whoisRecord.TrimWhoisResult();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex);
                return Result<AssetManagementCustomerDomainDTO>.FromException(ex);
            }

            return Result<AssetManagementCustomerDomainDTO>.AsSuccess(customerDomain);
        }
    }
}
